/*
 * Requests an interstitial at Start; when a collider tagged Player enters the trigger, shows it
 * and sets LeveL_Handlers.failed_dialouge to true.
 */
using UnityEngine;

public class Terrion_Gameover : MonoBehaviour
{
    private void Start()
    {
        GoogleMobileAdsDemoScript.RequestInterstitial();
    }

    private void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("damage" + other.gameObject.name);
        if (other.tag == "Player")
        {
            GoogleMobileAdsDemoScript.ShowInterstitial();
            LeveL_Handlers.failed_dialouge = true;
            Debug.Log("damage");
        }
    }
}
