/*
 * Starts with smothfolow active and itwencam inactive, then swaps them once Player's local Y
 * rotation exceeds 100 degrees; nothing swaps them back.
 */
using UnityEngine;

public class change_camera_script : MonoBehaviour
{
    public GameObject Player;

    public GameObject smothfolow;

    public GameObject itwencam;

    private void Start()
    {
        this.smothfolow.SetActive(true);
        this.itwencam.SetActive(false);
    }

    private void Update()
    {
        if (this.Player.transform.localEulerAngles.y > 100f)
        {
            this.smothfolow.SetActive(false);
            this.itwencam.SetActive(true);
        }
    }
}
