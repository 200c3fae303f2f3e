using UnityEngine;

public class Cameramove_New : MonoBehaviour
{
    public Transform target;
    float x = 0.0f;
    float y = 0.0f;
    float distance = 8;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Adds 0.3 degrees per frame, so speed depends on frame rate: at 60 fps a full orbit takes
        // 20 seconds.
        x += 0.3f;
        Quaternion rotation = Quaternion.Euler(20, x, 0);
        // Sits distance units behind the target, pitched 20 degrees down.
        Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
        transform.rotation = rotation;
        transform.position = position;
    }
}
