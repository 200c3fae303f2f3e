using UnityEngine;

public class GameController : MonoBehaviour {
	public GameObject player1;
	public GameObject player2;
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so player1 is the default; any other value picks player2.
		if (PlayerPrefs.GetInt ("carselected") == 0) {
			player1.SetActive (true);
			player2.SetActive (false);
		} else {
			player1.SetActive (false);
			player2.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
