/*
 * Reacts to triggers on objects named Plane1 to Plane10: when a Player-tagged collider enters,
 * this object's name picks a branch that resets the shared CounterTimer.timeRemaining, flashes
 * that plane's particle object for one second, sets GUI_Controller.missionsuccess and usually
 * shows an interstitial. Update meanwhile sets LeveL_Handlers.failed_dialouge whenever the shared
 * timer is at or below zero, and OnGUI computes a 1024x768-based GUI scale that it applies and at
 * once reverts.
 */
using System.Collections;
using UnityEngine;

public class car_collide : MonoBehaviour
{
    public Vector3 scale;

    /// <summary>
    /// Ten particle objects, partcal_happy1 to partcal_happy10, each tied to the plane branch with
    /// the same number; all must be assigned or Start throws.
    /// </summary>
    public GameObject partcal_happy1;

    public GameObject partcal_happy2;

    public GameObject partcal_happy3;

    public GameObject partcal_happy4;

    public GameObject partcal_happy5;

    public GameObject partcal_happy6;

    public GameObject partcal_happy7;

    public GameObject partcal_happy8;

    public GameObject partcal_happy9;

    public GameObject partcal_happy10;

    public GameObject LapComplete_text;

    public float originalWidth = 1024f;

    public float originalHeight = 768f;

    private void Start()
    {
        // Requests the interstitial that the plane branches show later.
        GoogleMobileAdsDemoScript.RequestInterstitial();
        // Hides all ten particle objects so each appears only once its plane is reached.
        this.partcal_happy1.SetActive(false);
        this.partcal_happy2.SetActive(false);
        this.partcal_happy3.SetActive(false);
        this.partcal_happy4.SetActive(false);
        this.partcal_happy5.SetActive(false);
        this.partcal_happy6.SetActive(false);
        this.partcal_happy7.SetActive(false);
        this.partcal_happy8.SetActive(false);
        this.partcal_happy9.SetActive(false);
        this.partcal_happy10.SetActive(false);
    }

    private void Update()
    {
        // Checked every frame, so the failure flag is set again each frame while the timer stays
        // at or below zero; a plane trigger raising the timer stops that but does not clear the
        // flag.
        if (CounterTimer.timeRemaining <= 0f)
        {
            LeveL_Handlers.failed_dialouge = true;
        }
    }

    private void OnGUI()
    {
        // On a 1280x720 screen this gives x = 1.25 and y = 0.9375.
        this.scale.x = Screen.width / this.originalWidth;
        this.scale.y = Screen.height / this.originalHeight;
        this.scale.z = 1f;
        Matrix4x4 matrix = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
        GUI.matrix = matrix;
    }

    private void OnTriggerEnter(Collider other)
    {
        // Logs this object's name for every entering collider, before the tag check.
        Debug.Log("Name" + transform.name);
        if (other.tag != "Player")
        {
            return;
        }
        // Branches test this object's own name, not the other collider's; a name outside Plane1 to
        // Plane10 matches none and nothing further happens.
        if (transform.name == "Plane1")
        {
            // Timer values step by five per plane, from Plane1 at 50 to Plane9 at 90; for example,
            // Plane4 resets the countdown to 65 seconds.
            CounterTimer.timeRemaining = 50f;
            this.partcal_happy1.SetActive(true);
            Debug.Log("partical 1");
            // Coroutines are started by method name string, so renaming a waitforparticals method
            // breaks its branch only at run time, with no compile error, and the particle then
            // stays visible.
            this.StartCoroutine("waitforparticals1");
            this.StartCoroutine(this.waitforcongratulation_Ad());
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        if (transform.name == "Plane2")
        {
            CounterTimer.timeRemaining = 55f;
            this.partcal_happy2.SetActive(true);
            this.StartCoroutine("waitforparticals2");
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        if (transform.name == "Plane3")
        {
            CounterTimer.timeRemaining = 60f;
            this.partcal_happy3.SetActive(true);
            this.StartCoroutine("waitforparticals3");
            this.StartCoroutine(this.waitforcongratulation_Ad());
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        if (transform.name == "Plane4")
        {
            CounterTimer.timeRemaining = 65f;
            this.partcal_happy4.SetActive(true);
            this.StartCoroutine("waitforparticals4");
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        if (transform.name == "Plane5")
        {
            CounterTimer.timeRemaining = 70f;
            this.partcal_happy5.SetActive(true);
            this.StartCoroutine("waitforparticals5");
            this.StartCoroutine(this.waitforcongratulation_Ad());
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        if (transform.name == "Plane6")
        {
            this.partcal_happy6.SetActive(true);
            CounterTimer.timeRemaining = 75f;
            this.StartCoroutine("waitforparticals6");
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        if (transform.name == "Plane7")
        {
            this.partcal_happy7.SetActive(true);
            CounterTimer.timeRemaining = 80f;
            this.StartCoroutine("waitforparticals7");
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        if (transform.name == "Plane8")
        {
            this.partcal_happy8.SetActive(true);
            this.StartCoroutine("waitforparticals8");
            CounterTimer.timeRemaining = 85f;
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        if (transform.name == "Plane9")
        {
            this.partcal_happy9.SetActive(true);
            this.StartCoroutine("waitforparticals9");
            CounterTimer.timeRemaining = 90f;
            GUI_Controller.missionsuccess = true;
            GoogleMobileAdsDemoScript.ShowInterstitial();
            return;
        }
        // Plane10 leaves the five-second step with 100 and, unlike the other branches, shows no
        // interstitial.
        if (transform.name == "Plane10")
        {
            this.partcal_happy10.SetActive(true);
            this.StartCoroutine("waitforparticals10");
            CounterTimer.timeRemaining = 100f;
            GUI_Controller.missionsuccess = true;
        }
    }

    /// <summary>
    /// Waits one second of scaled game time, so a time scale of zero keeps the particle visible; a
    /// repeat trigger within that second starts a second coroutine, but the first one still hides
    /// the particle on schedule.
    /// </summary>
    private IEnumerator waitforparticals1()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy1.SetActive(false);
    }

    private IEnumerator waitforparticals2()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy2.SetActive(false);
    }

    private IEnumerator waitforparticals3()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy3.SetActive(false);
    }

    private IEnumerator waitforparticals4()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy4.SetActive(false);
    }

    private IEnumerator waitforparticals5()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy5.SetActive(false);
    }

    private IEnumerator waitforparticals6()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy6.SetActive(false);
    }

    private IEnumerator waitforparticals7()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy7.SetActive(false);
    }

    private IEnumerator waitforparticals8()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy8.SetActive(false);
    }

    private IEnumerator waitforparticals9()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy9.SetActive(false);
    }

    /// <summary>
    /// Last of the ten matching hide coroutines, paired with the Plane10 branch.
    /// </summary>
    private IEnumerator waitforparticals10()
    {
        yield return new WaitForSeconds(1f);
        this.partcal_happy10.SetActive(false);
    }

    private IEnumerator waitforcongratulation_Ad()
    {
        yield return new WaitForSeconds(5f);
    }
}
