/*
 * Pins this object's height to y = 7 every frame, leaving x and z unchanged.
 */
using UnityEngine;

public class camera : MonoBehaviour
{
    public Transform player;

    private void Start()
    {
    }

    private void Update()
    {
        Vector3 position = transform.position;
        position.y = 7f;
        transform.position = position;
    }
}
