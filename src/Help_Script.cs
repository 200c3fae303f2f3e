/*
 * Shows a full-screen hint image with a back button that loads the MainMenu scene, drawing both in
 * 1024x768 layout units scaled to the actual screen.
 */
using UnityEngine;


public class Help_Script : MonoBehaviour {
	public Texture hintbg;
	public Vector3 scale;
	public GUIStyle back;

	public float originalWidth = 1024f, originalHeight = 768f;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI () {
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		// On a 2048x1536 screen the scale is 2, so the button at x=70 draws at x=140.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		GUI.DrawTexture(new Rect(0 ,0, originalWidth, originalHeight),hintbg);
		if(GUI.Button(new Rect(70,600,110,120),"",back))	
		{
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Application.LoadLevel ("MainMenu");
		}
	}
}
