/*
 * Collects bytes through a BinaryWriter over a MemoryStream and copies everything written so far
 * into a new array on request.
 */
using System.IO;
using UnityEngine;

public class ByteArray
{
    private MemoryStream stream;

    private BinaryWriter writer;

    public ByteArray()
    {
        this.stream = new MemoryStream();
        this.writer = new BinaryWriter(this.stream);
    }

    public void writeByte(byte value)
    {
        this.writer.Write(value);
    }

    public byte[] GetAllBytes()
    {
        byte[] array = new byte[this.stream.Length];
        // Rewinds so Read copies from the first byte.
        this.stream.Position = 0;
        this.stream.Read(array, 0, array.Length);
        return array;
    }
}
