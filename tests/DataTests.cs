/*
 * Checks that BitmapData reads a 2-by-2 texture and clamps coordinates past any edge back onto
 * that edge, and that ByteArray returns written bytes in order; the assembly attribute runs tests
 * one at a time because JobTests drives the engine's shared static state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTests
{
    [Fact]
    public void BitmapDataReadsATexturePixelAndClampsEachEdge()
    {
        var texture = new Texture2D(2, 2);
        Color[] pixels = { new Color(0, 0, 0, 1), new Color(1, 0, 0, 1), new Color(0, 1, 0, 1), new Color(0, 0, 1, 1) };
        texture.SetPixels(pixels);
        var bitmap = new BitmapData(texture);
        // Pixels are stored by rows at index y*2+x, so (7,-2) clamps to (1,0), which is index 1.
        Assert.Equal(pixels[1], bitmap.getPixelColor(1, 0));
        Assert.Equal(pixels[2], bitmap.getPixelColor(0, 1));
        Assert.Equal(pixels[3], bitmap.getPixelColor(5, 9));
        Assert.Equal(pixels[0], bitmap.getPixelColor(-3, -1));
        Assert.Equal(pixels[1], bitmap.getPixelColor(7, -2));
        Assert.Equal(pixels[2], bitmap.getPixelColor(-1, 4));
    }

    [Fact]
    public void ByteArrayReturnsTheBytesWrittenInOrder()
    {
        var bytes = new ByteArray();
        foreach (byte b in new byte[] { 3, 250, 0, 7 }) bytes.writeByte(b);
        Assert.Equal(new byte[] { 3, 250, 0, 7 }, bytes.GetAllBytes());
    }
}
