/*
 * On first play, when the saved "showcam" value is not 1, it activates the camera-path object, and
 * after 38 seconds it switches to the main camera, turns on the pause button and timer, and saves
 * "showcam" as 1 so later loads go straight to gameplay.
 */
using UnityEngine;

public class CamerachangeScript : MonoBehaviour {
    public static bool showgui = false;
    public GameObject MainCamera;
    public GameObject CameraPath;
	// Use this for initialization
	void Start () {
        
        if (PlayerPrefs.GetInt("showcam") != 1)
        {
            
            showgui = false;
            MainCamera.SetActive(false);
            CameraPath.SetActive(true);
            // Invoke looks up Invokecall by its name string, so renaming that method breaks this
            // call without any compile error.
            Invoke("Invokecall", 38);
        }
        else
        {
            showgui = true;
            GUI_Controller.showPauseButton = true;
            CounterTimer.showTimer = true;
            CounterTimer.timerRunning = true;
            MainCamera.SetActive(true);
            CameraPath.SetActive(false);
        }
    }
	
   void Invokecall()
    {
        showgui = true;
        GUI_Controller.showPauseButton = true;
        CounterTimer.showTimer = true;
        CounterTimer.timerRunning = true;
        MainCamera.SetActive(true);
        CameraPath.SetActive(false);
        PlayerPrefs.SetInt("showcam", 1);
    }
}
