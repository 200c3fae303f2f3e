/*
 * Draws the in-race IMGUI overlay: a pause button plus pause, mission-complete and mission-failed
 * panels, laid out for 1024x768 and scaled to the screen. Which panel shows depends on static
 * flags that other scripts also read or set, and the panels turn the HUD flags on CarControl,
 * MotorControl and CounterTimer off or back on. Opening a panel freezes play with Time.timeScale
 * 0, and resuming sets it back to 1. Restart, next and menu load a scene instead of unfreezing.
 */
using UnityEngine;

public class GUI_Controller : MonoBehaviour {

	static public bool vol = true;
    public GameObject	heyzapp;
	public float originalWidth=1024f;
	public float originalHeight=768f;
	public Vector3 scale;
	static public bool pause,resume,missionfailed,missionsuccess;
	public GUIStyle pausebtn;
	public AudioClip btnaudio;
	public Texture pausedbg,Gameover_bg,Mission_complete_bg;
	static public bool gameover;
	public GUIStyle restartstyle,resumestyle,menustyle,nextstyle;
	static public bool reachedAtPlatform;	
	static public bool showPauseButton;
	static public int playerscore;
	bool show_AD;
	public AudioClip buttonSound;
	public GameObject player;
	public GUIStyle labelsuccees;
	public GameObject MainCamera;
	public GameObject unityadpause;
	
	// Use this for initialization
	void Awake(){
		
		// Static fields keep their values across scene loads, so these are reset here. Without
		// this, a scene reloaded from a frozen panel would start paused or with a panel still
		// open.
		Time.timeScale=1;
		pause=false;
		resume=true;
		missionfailed=false;
		missionsuccess=false;
		LeveL_Handlers.failed_dialouge=false;
	}
	void Start () {
		show_AD=true;

		// Moves the camera along the iTween path named "path" over 100 seconds.
		iTween.MoveTo(MainCamera,iTween.Hash("path",iTweenPath.GetPath("path"),"time",100f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){
	
		// Example: on a 2048x1536 screen the scale is (2,2,1), so the pause button's x of 924 is
		// drawn at 1848.
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		// The previous matrix is kept and put back at the end so other GUI drawing is not scaled.
		Matrix4x4 svMat = GUI.matrix;	
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

		if (CamerachangeScript.showgui) {
			if(showPauseButton){
			if (GUI.Button (new Rect (originalWidth - 100, 80, 80, 86), string.Empty, pausebtn)) {

			unityadpause.SetActive(true);

				// A time scale of 0 stops scaled time and physics, but OnGUI keeps running, so the
				// panel buttons still respond.
				Time.timeScale = 0f;
				resume = false;
				pause = true;
				PlayerPrefs.SetInt ("Allbtnhide", 0);
				menubtnsound ();
			}
			}
		}
		// This block runs on every OnGUI call while paused, so the HUD flags and PlayerPrefs keys
		// are written again each time.
		if (pause) {
			showPauseButton=false;
			CarControl.showRaceSpeedButtons=false;
			CarControl.showScore=false;
			CounterTimer.showTimer=false;
			MotorControl.showRaceSpeedButtons=false;
			PlayerPrefs.SetInt("positonhide",0);
			PlayerPrefs.SetInt("resetbtnhide",0);
			PlayerPrefs.SetInt("Resethose",0);
			GUI.DrawTexture (new Rect (220, 150, 614, 442), pausedbg);
				if (GUI.Button (new Rect (350, 350, 84, 86), string.Empty,resumestyle)) {

				unityadpause.SetActive(false);
					PlayerPrefs.SetInt("resetbtnhide",1);
					PlayerPrefs.SetInt("positonhide",1);
					pause = false;
					showPauseButton=true;
				    CarControl.showRaceSpeedButtons=true;
				    MotorControl.showRaceSpeedButtons=true;
				    CarControl.showScore=true;
                     CounterTimer.showTimer=true;
					Time.timeScale = 1f;
					resume = true;
					pause = false;
					menubtnsound ();
			}

			if (GUI.Button (new Rect (480, 350, 84, 92), string.Empty, restartstyle)) {
           
		       Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			   Handheld.StartActivityIndicator();
				CarControl.showRaceSpeedButtons=true;
				MotorControl.showRaceSpeedButtons=true;
				CarControl.showScore=true;
				PlayerPrefs.SetInt("positonhide",1);
				player.rigidbody.velocity=Vector3.zero;
				// Reloads the current scene, and Awake then resets the flags and time scale.
				Application.LoadLevel (Application.loadedLevel);
                Debug.Log("admob on restart button");
			
			}
			if (GUI.Button (new Rect (610, 350, 84, 92), string.Empty, menustyle)) {
				Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel ("mainmenu");
			
			}



		}
	

		if (missionsuccess) {
			// show_AD limits this setup to the first call after success; the drawing below repeats
			// on each call.
			if(show_AD){
				gameover=false;
				CounterTimer.showTimer=false;
				CarControl.showRaceSpeedButtons=false;
				PlayerPrefs.SetInt("Resethose",0);
				PlayerPrefs.SetInt("positonhide",0);
			show_AD=false;	
			}
			showPauseButton=false;
			GUI.DrawTexture (new Rect (220, 150, 614, 442), Mission_complete_bg);
			Time.timeScale = 0f;
			player.rigidbody.velocity=Vector3.zero;
			GUI.Label (new Rect (320, 300, 428, 38),string.Empty,labelsuccees);

			// Example: with LevelSelected 3 and StagCompletedLevels 2, the count becomes 3 and the
			// condition then stays false.
			if (PlayerPrefs.GetInt ("LevelSelected") > PlayerPrefs.GetInt ("StagCompletedLevels")) {
				PlayerPrefs.SetInt ("StagCompletedLevels", (PlayerPrefs.GetInt ("StagCompletedLevels") + 1));
			      Debug.Log("StagCompletedLevels"+PlayerPrefs.GetInt("StagCompletedLevels"));
					}



			if (GUI.Button (new Rect (420, 400,  84, 92), string.Empty, nextstyle)) {
				            Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
							Handheld.StartActivityIndicator();
				            player.rigidbody.velocity=Vector3.zero;
							// Next raises LevelSelected by one and reloads the same scene.
							PlayerPrefs.SetInt ("LevelSelected", (PlayerPrefs.GetInt ("LevelSelected") + 1));
							Application.LoadLevel (Application.loadedLevel);
                            Debug.Log("admob on nnext button");
			}
			
			if(GUI.Button(new Rect(540,400,84,92),string.Empty,menustyle)){
			
				
				Application.LoadLevel("mainmenu");
				
			}

		}


		// failed_dialouge is a static on LeveL_Handlers. It is cleared in Awake, so this panel
		// stays up until a scene load.
		if (LeveL_Handlers.failed_dialouge) {
			showPauseButton=false;
			CounterTimer.showTimer=false;
			GUI.DrawTexture (new Rect (220, 150, 614, 442), Gameover_bg);
			Time.timeScale = 0f;

			if (GUI.Button (new Rect (420, 400, 84, 92), string.Empty, restartstyle)) {
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (540, 400, 84, 92), string.Empty, menustyle)) {
				Application.LoadLevel ("mainmenu");
			}
		}

		GUI.matrix=svMat;



	}
	
	void menubtnsound(){
		 
		audio.PlayOneShot (buttonSound);
		
	}
}
