/*
 * At Start, initializes the Heyzap SDK, shows a video ad if one is available or an interstitial
 * otherwise, and stops any activity indicator. OnGUI draws the background, logo and three
 * image-only buttons in a 1024x768 layout scaled to the screen; Play starts the indicator, plays a
 * click sound and loads Levels_Scene, the other two buttons open store pages, and Escape quits.
 */
using Heyzap;
using UnityEngine;

public class mainmenu : MonoBehaviour
{
    public Vector3 scale;

    public Texture logo;

    public Texture MenuBg;

    public GUIStyle play;

    public GUIStyle more;

    public GUIStyle share;

    public AudioClip buttonSound;

    public float originalWidth = 1024f;

    public float originalHeight = 768f;

    private void Start()
    {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZVideoAd.Fetch();
        if (HZVideoAd.IsAvailable())
        {
            HZVideoAd.Show();
        }
        else
        {
            HZInterstitialAd.Show();
        }
        Handheld.StopActivityIndicator();
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    private void OnGUI()
    {
        this.scale.x = Screen.width / this.originalWidth;
        this.scale.y = Screen.height / this.originalHeight;
        this.scale.z = 1f;
        Matrix4x4 matrix = GUI.matrix;
        // Every Rect below is in 1024x768 units; on a 2048x1536 screen the scale is (2, 2), so the
        // Play button covers 1320 to 1688 horizontally.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
        GUI.DrawTexture(new Rect(0f, 0f, this.originalWidth, this.originalHeight), this.MenuBg);
        GUI.DrawTexture(new Rect(500f, 0f, 512f, 245f), this.logo);
        if (GUI.Button(new Rect(660f, 480f, 184f, 132f), string.Empty, this.play))
        {
            Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
            Handheld.StartActivityIndicator();
            this.menubtnsound();
            Application.LoadLevel("Levels_Scene");
        }
        if (GUI.Button(new Rect(610f, 625f, 96f, 96f), string.Empty, this.more))
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Game%20Studio&hl=en");
        }
        if (GUI.Button(new Rect(790f, 625f, 96f, 96f), string.Empty, this.share))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.intensemotosimulator");
        }
        // Restores the matrix so GUI drawn later by other scripts is not scaled.
        GUI.matrix = matrix;
    }

    private void menubtnsound()
    {
        audio.PlayOneShot(this.buttonSound);
    }
}
