using UnityEngine;

public class Button_Rotation : MonoBehaviour
{
    /// <summary>
    /// Degrees per second on each axis, e.g. (0, 90, 0) turns a quarter turn each second.
    /// </summary>
    public Vector3 rotationDirection;

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(rotationDirection * Time.deltaTime);
    }
}
