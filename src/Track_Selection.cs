/*
 * Each OnGUI pass computes a GUI scale from the current screen size against a 1024x768 reference,
 * applies it to GUI.matrix and then restores the previous matrix.
 */
using UnityEngine;

public class Track_Selection : MonoBehaviour
{
    public Vector3 scale;

    public float originalWidth = 1024f;

    public float originalHeight = 768f;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnGUI()
    {
        this.scale.x = Screen.width / this.originalWidth;
        this.scale.y = Screen.height / this.originalHeight;
        this.scale.z = 1f;
        Matrix4x4 matrix = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
        GUI.matrix = matrix;
    }
}
