/*
 * Counts timeRemaining down by one each second and, once it reaches zero, activates
 * objMissionComplete, keeping it hidden every frame until then.
 */
using UnityEngine;

public class TimerForMissionComplete : MonoBehaviour
{
    public GameObject objMissionComplete;

    public float timeRemaining = 120f;

    private void Start()
    {
        InvokeRepeating("decreaseTimeRemaining", 1f, 1f);
        // Adds ten seconds per selected level, so level 3 starts at 120 + 30 = 150.
        this.timeRemaining += PlayerPrefs.GetInt("LevelSelected") * 10;
    }

    private void Update()
    {
        if (this.timeRemaining <= 0f)
        {
            this.objMissionComplete.SetActive(true);
            this.timeRemaining = 0f;
            Debug.Log("Mission Completed Bridge Has Been Shown!");
        }
        else
        {
            this.objMissionComplete.SetActive(false);
        }
    }

    private void decreaseTimeRemaining()
    {
        this.timeRemaining -= 1f;
    }

    private void timeElapsed()
    {
    }
}
