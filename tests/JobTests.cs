using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Commands;

// Each test runs its scenes as the example builds them, through the example's own commands.
public class JobTests
{
    public JobTests()
    {
        Scenes.Install();
        PlayerPrefs.DeleteAll();
        Engine.log.Clear();
        // The pause and mission panels leave timeScale at 0, which would make every frame of the
        // next test advance zero seconds.
        Time.timeScale = 1;
    }

    /// <summary>
    /// Matches a prefix on the last frame only, so "button pausebtn" matches whatever rectangle and
    /// text follow it.
    /// </summary>
    static bool Drawn(string what) => GUI.drawn.Any(d => d.StartsWith(what));
    static bool Active(string name) => Engine.Find(name).activeSelf;
    static Transform Of(string name) => Engine.Find(name).transform;
    static string Level => Engine.levels[Application.loadedLevel];

    static void Near(float x, float y, float z, Vector3 v)
    {
        Assert.Equal(x, v.x, 0.1);
        Assert.Equal(y, v.y, 0.1);
        Assert.Equal(z, v.z, 0.1);
    }

    [Fact]
    public void MainMenuShowsAnAdAndItsButtonsWork()
    {
        Run("load mainmenu");
        // The load command runs one frame, after which the log must hold exactly these two lines.
        Assert.Equal(new[] { "[ad] Heyzap video", "[indicator] stop" }, Engine.log);
        Run("click 650 670", "click 830 670");
        Assert.Equal(2, Engine.log.Count(l => l.StartsWith("[open] https://play.google.com/store/")));
        // This click is expected to start the indicator and play the button sound, then load
        // Levels_Scene within wait 0.1, which is 6 frames.
        Run("click 700 500");
        Assert.Equal(new[] { "[indicator] start", "[sound] buttonSound" }, Engine.log.Skip(4));
        Run("wait 0.1");
        Assert.Equal("Levels_Scene", Level);
        Run("load mainmenu", "key Escape");
        Assert.Equal("[quit]", Engine.log.Last());
    }

    [Fact]
    public void HelpShowsTheHintAndBackLoadsTheMenu()
    {
        Run("load Help");
        Assert.True(Drawn("texture hintbg (0, 0, 1024, 768)"));
        Run("click 100 650", "wait 0.1");
        Assert.Equal("mainmenu", Level);
    }

    [Fact]
    public void LoadingScreenShowsTheUnityAdOnce()
    {
        Run("load Loading", "wait 1");
        // One second is sixty frames, and the Unity ad must be logged once, not on every frame.
        Assert.Equal(1, Engine.log.Count(l => l == "[ad] Unity Ads defaultZone"));
    }

    [Theory, InlineData(0, "player1", "player2"), InlineData(2, "player2", "player1")]
    public void CarChoiceShowsOnlyTheChosenVehicle(int choice, string shown, string hidden)
    {
        Run($"pref carselected {choice}", "load Level");
        Assert.True(Active(shown));
        Assert.False(Active(hidden));
    }

    [Fact]
    public void IntroCameraPlaysOnFirstRunOnlyAndThePauseButtonWaitsForIt()
    {
        // 2274 frames stop just before the intro is expected to end, and 0.2 more seconds (12
        // frames) pass that point.
        Run("load Level", "wait 37.9");
        Assert.True(Active("CameraPath"));
        Assert.False(Active("MainCamera"));
        Assert.False(Drawn("button pausebtn"));
        Run("wait 0.2");
        Assert.False(Active("CameraPath"));
        Assert.True(Drawn("button pausebtn"));
        Assert.Equal(1, PlayerPrefs.GetInt("showcam"));
        Run("load Level");
        Assert.True(Active("MainCamera"));
        Assert.True(Drawn("button pausebtn"));
    }

    [Fact]
    public void MainCameraFollowsThePathIn100Seconds()
    {
        Run("pref showcam 1", "load Level", "wait 50");
        Near(50, 7, -10, Of("MainCamera").position);
        // A large remaining time keeps the 60-second countdown from failing the level during the
        // second 50 seconds.
        CounterTimer.timeRemaining = 1000;
        Run("wait 50");
        Near(50, 7, 40, Of("MainCamera").position);
    }

    [Fact]
    public void PauseFreezesAndItsButtonsWork()
    {
        // 960,120 is the pause button, and the second after it runs with timeScale 0, so game time
        // stands still.
        Run("pref showcam 1", "load Level", "click 960 120", "wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Drawn("texture pausedbg"));
        Assert.False(Drawn("button pausebtn") || Drawn("texture timerstyle"));
        Assert.True(Active("PauseAd"));
        // The pause panel's buttons at x 390, 520 and 650 are expected to resume, to restart with
        // an AdMob log, and to load the menu.
        Run("click 390 390", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Drawn("button pausebtn") && Drawn("texture timerstyle"));
        Assert.False(Active("PauseAd"));
        Run("click 960 120", "click 520 390", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("admob on restart button", Engine.log);
        Run("click 960 120", "click 650 390", "wait 0.1");
        Assert.Equal("mainmenu", Level);
    }

    [Fact]
    public void FinishPlaneSetsTheTimerAndShowsItsParticle()
    {
        Run("pref showcam 1", "load Level");
        // Without the GUI, the success panel does not freeze game time.
        Engine.Find("GUI").SetActive(false);
        Run("enter Plane3");
        // Plane3 is expected to set 60 seconds and show the interstitial, and Plane10 to set 100
        // with no interstitial.
        Assert.Equal(60, CounterTimer.timeRemaining);
        Assert.True(Active("Particle3"));
        Assert.Contains("[ad] AdMob interstitial", Engine.log);
        Run("wait 1.1");
        Assert.False(Active("Particle3"));
        Engine.log.Clear();
        Time.timeScale = 1;
        Run("enter Plane10");
        Assert.Equal(100, CounterTimer.timeRemaining);
        Assert.DoesNotContain("[ad] AdMob interstitial", Engine.log);
    }

    [Fact]
    public void FinishPlaneIgnoresWhatIsNotAPlayer()
    {
        Run("pref showcam 1", "load Level");
        // The rock is made after the load, so it is among the level's objects and keeps the
        // default Untagged tag.
        Engine.Find("Plane1").SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
        Run("wait 0.1");
        Assert.False(GUI_Controller.missionsuccess || Active("Particle1"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MissionCompleteFreezesRecordsProgressAndNextRaisesTheLevel()
    {
        // With LevelSelected 2, finishing is expected to save StagCompletedLevels 2, and the
        // panel's Next button at 460,440 to raise LevelSelected to 3.
        Run("pref showcam 1", "pref LevelSelected 2", "load Level", "enter Plane1", "wait 0.1");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Drawn("texture Mission_complete_bg"));
        Assert.False(Drawn("button pausebtn") || Drawn("texture timerstyle"));
        Assert.Equal(2, PlayerPrefs.GetInt("StagCompletedLevels"));
        Run("click 460 440", "wait 0.1");
        Assert.Equal(3, PlayerPrefs.GetInt("LevelSelected"));
        Assert.Equal(1, Time.timeScale);
        Run("enter Plane2", "click 580 440", "wait 0.1");
        Assert.Equal("mainmenu", Level);
    }

    [Fact]
    public void MissionCompleteNeverLowersProgress()
    {
        Run("pref showcam 1", "pref LevelSelected 2", "pref StagCompletedLevels 5", "load Level", "enter Plane1", "wait 0.1");
        Assert.Equal(5, PlayerPrefs.GetInt("StagCompletedLevels"));
    }

    [Fact]
    public void CountdownStartsWithTheLevelGuiAndFailsOnceAtZero()
    {
        // Without showcam the intro plays first, and the countdown must still read 60 after 30
        // seconds.
        Run("load Level", "wait 30");
        Assert.Equal(60, CounterTimer.timeRemaining);
        Run("wait 18.5");
        // At 48.5 seconds in total the label shows 49, and 60 more seconds must bring the timer to
        // 0 and log the failure once.
        Assert.True(Drawn("label timertext (130, 115, 300, 50) \"49\""));
        Run("wait 60");
        Assert.Equal(0, CounterTimer.timeRemaining);
        Assert.Equal(1, Engine.log.Count(l => l == "level failed"));
    }

    [Fact]
    public void LevelFailsOnTimeOutAndOnTheTerrain()
    {
        Run("pref showcam 1", "load Level", "wait 60.1");
        Assert.True(Drawn("texture Gameover_bg (220, 150, 614, 442)"));
        Assert.Equal(0, Time.timeScale);
        Run("click 460 440", "wait 0.1");
        Assert.False(Drawn("texture Gameover_bg"));
        Run("enter Terrain", "wait 0.1");
        Assert.True(Drawn("texture Gameover_bg"));
        Assert.False(Drawn("button pausebtn") || Drawn("texture timerstyle"));
        Assert.Contains("[ad] AdMob interstitial", Engine.log);
        Run("click 580 440", "wait 0.1");
        Assert.Equal("mainmenu", Level);
    }

    [Fact]
    public void BridgeShowsAfterTheMissionTime()
    {
        Run("pref showcam 1", "pref LevelSelected 2", "load Level");
        CounterTimer.timeRemaining = 1000;
        // The bridge is expected to appear between 139.5 and 140.5 seconds into the level.
        Run("wait 139.5");
        Assert.False(Active("Bridge"));
        Run("wait 1");
        Assert.True(Active("Bridge"));
    }

    [Fact]
    public void IntroCameraCirclesTheVehicle()
    {
        Run("load Level", "wait 1");
        var camera = Of("CameraPath");
        // The load frame plus 60 waited frames make 61, so the expected yaw is 0.3 degrees per
        // frame times 61 with a pitch of 20, and the camera sits 8 from the origin at a height of
        // 8 sin 20°.
        Near(20, 0.3f * 61, 0, camera.localEulerAngles);
        var p = camera.position;
        Assert.Equal(8, Math.Sqrt(p.x * p.x + p.y * p.y + p.z * p.z), 0.01);
        Assert.Equal(8 * Math.Sin(Math.PI / 9), p.y, 0.01);
    }

    [Fact]
    public void SpinnerTurnsByItsRatePerSecond()
    {
        Run("load Loading");
        float before = Of("Spinner").localEulerAngles.z;
        Run("wait 1");
        Assert.Equal(before - 90, Of("Spinner").localEulerAngles.z, 0.1);
    }

    [Fact]
    public void MainCameraKeepsItsHeight()
    {
        Run("pref showcam 1", "load Level");
        CounterTimer.timeRemaining = 1000;
        // 101 seconds take the camera past the end of its 100-second route before it is moved by
        // hand.
        Run("wait 101");
        Of("MainCamera").position = new Vector3(3, 2, 1);
        Run("wait 0.1");
        Near(3, 7, 1, Of("MainCamera").position);
    }

    [Fact]
    public void CameraSwitchesOnceThePlayerTurnsPast100Degrees()
    {
        Run("pref showcam 1", "load Level");
        // After a 90-degree turn the smooth-follow camera must stay; 20 degrees more, 110 in all,
        // must switch to the iTween camera.
        Of("player1").Rotate(new Vector3(0, 90, 0));
        Run("wait 0.1");
        Assert.True(Active("SmoothFollowCamera"));
        Assert.False(Active("iTweenCamera"));
        Of("player1").Rotate(new Vector3(0, 20, 0));
        Run("wait 0.1");
        Assert.False(Active("SmoothFollowCamera"));
        Assert.True(Active("iTweenCamera"));
    }

    [Fact]
    public void ClicksHitButtonsScaledToTheScreen()
    {
        // At double the screen size, a click at 100,650 must miss the scaled Back button, and a
        // click at 200,1300 must hit it.
        Screen.width = 2048;
        Screen.height = 1536;
        try
        {
            Run("load Help", "click 100 650", "wait 0.1");
            Assert.Equal("Help", Level);
            Run("click 200 1300", "wait 0.1");
            Assert.Equal("mainmenu", Level);
        }
        finally
        {
            Screen.width = 1024;
            Screen.height = 768;
        }
    }
}
