/*
 * Runs a level countdown and draws it on screen. Start loads timeRemaining from level_Time. Update
 * subtracts frame time only while the static timerRunning flag is set, and CamerachangeScript
 * turns that flag on. OnGUI draws the remaining whole seconds with the GUI scaled from a 1024x768
 * layout. The static fields let other scripts show the timer, start it and reach this instance.
 */
using UnityEngine;

public class CounterTimer : MonoBehaviour
{
    public Vector3 scale;
    public GUIStyle timertext;
    public Texture timerstyle;
    public static float timeRemaining = 0;

    private float startTime;
    private float restSeconds;
    private float roundedRestSeconds;
    private float displaySeconds;
    private float displayMinutes;
    private float displayfraction;
    private int countDownSeconds;
    private string labeltext;
    public Texture healthbg;
    public Texture healthbar;
    public static bool Go;
    public static CounterTimer counterTimer;
    public static GUI_Controller guiController;
    bool show_AD;
    public bool isCalled;
    public int level_Time;
    public static bool showTimer;
    public GameObject Healthdow;
    public static bool timerRunning;
	public float originalWidth = 1024; 
	public float originalHeight = 768;
    // Use this for initialization
    void Awake()
    {
        counterTimer = GetComponent<CounterTimer>();
        guiController = GetComponent<GUI_Controller>();
        // Awake runs on every object before any Start, so this reset happens before
        // CamerachangeScript.Start can set the flag to true.
        timerRunning = false;
    }
    void Start()
    {
        show_AD = true;
        timeRemaining = level_Time;
        restSeconds = countDownSeconds;
        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        displaySeconds = roundedRestSeconds % 60;
        displayMinutes = roundedRestSeconds / 60;
        displayfraction = (roundedRestSeconds * 100) % 100;
        labeltext = string.Format("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds, displayfraction);
    }
    void Update()
    {
        if(timerRunning == true)
        {
            timeRemaining -= Time.deltaTime;
        }

        // At or below zero the value is clamped to 0 and "level failed" is logged only once;
        // isCalled clears if time later goes above zero, which re-arms the message.
        if (timeRemaining <= 0)
        {
            timeRemaining -= Time.deltaTime;
            timeRemaining = 0;
            if (!isCalled)
            {
                isCalled = true;
                Debug.Log("level failed");
            }

        }
        else
        {
            isCalled = false;
        }
    }

    void OnGUI()
    {
		// Maps the 1024x768 design layout to the real screen; for example, a 2048x1536 screen
		// gives a scale of 2,2, so every Rect below doubles in size.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        if (showTimer == true)
        {
            GUI.DrawTexture(new Rect(25, 100, 188, 72), timerstyle);
            // The int cast truncates, so 12.7 seconds shows as 12.
            GUI.Label(new Rect(130, 115, 300, 50), (int)timeRemaining + string.Empty, timertext);
        }

        if (restSeconds <= 10)
        {
            roundedRestSeconds = Mathf.CeilToInt(restSeconds);
            displaySeconds = restSeconds % 60;
            displayMinutes = restSeconds / 60; 
            displayfraction = (Time.time * 100) % 100;
            labeltext = string.Format("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds, displayfraction);
        }
		// Restoring the saved matrix keeps this scaling from affecting GUI drawn later by other
		// OnGUI code.
		GUI.matrix = svMat; // restore matrix
    }
}
