/*
 * On start, initializes Unity Ads and runs a coroutine that polls each frame until an ad is ready,
 * then shows it in the default zone.
 */
using UnityEngine;
using System.Collections;

public class LoadingSpin : MonoBehaviour {

	// Use this for initialization
	void Start () {


		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_GAME_ID", false);
		StartCoroutine (ShowAdWhenReady());

		Invoke ("calllevel", 0.0f);
	

	}
	
	void calllevel () {
	}

	IEnumerator ShowAdWhenReady()
	{
		while (!UnityEngine.Advertisements.Advertisement.isReady())
			yield return null;

		UnityEngine.Advertisements.Advertisement.Show("defaultZone");
	}
}
