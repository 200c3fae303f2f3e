// The engine's part that a Unity scene file would hold: the list of levels, and each scene's
// objects built in code. Every texture, style and sound is a blank placeholder with a name.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Indexes follow this order, so Application.loadedLevel 4 means "Level"; Engine.Load matches a
    /// requested name against this list ignoring case.
    /// </summary>
    public static readonly string[] Levels = { "mainmenu", "Help", "Loading", "Levels_Scene", "Level" };

    /// <summary>
    /// Must run before any level loads, because Engine.Load looks names up in levels and then calls
    /// build after dropping the old level's objects.
    /// </summary>
    public static void Install()
    {
        Engine.levels = Levels;
        Engine.build = Build;
    }

    static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    // Adds a component with its textures, styles and sounds set to placeholders named after the fields.
    static T Add<T>(this GameObject o) where T : Component, new()
    {
        var c = o.AddComponent<T>();
        // Only public fields declared as exactly Texture, GUIStyle or AudioClip get a placeholder;
        // a field typed Texture2D stays null.
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType == typeof(Texture) || f.FieldType == typeof(GUIStyle) || f.FieldType == typeof(AudioClip))
            {
                var placeholder = Activator.CreateInstance(f.FieldType);
                // The placeholder takes the field's name, and GUI.drawn and the sound log show
                // that name, as in "texture hintbg" or "[sound] buttonSound".
                f.FieldType.GetField("name").SetValue(placeholder, f.Name);
                f.SetValue(c, placeholder);
            }
        return c;
    }

    /// <summary>
    /// Receives the name as it is spelled in Levels; Levels_Scene matches no branch, so it loads as
    /// an empty scene.
    /// </summary>
    static void Build(string scene)
    {
        if (scene == "mainmenu")
        {
            var menu = Make("Menu");
            menu.Add<mainmenu>();
            menu.Add<AudioSource>();
        }
        if (scene == "Help") Make("Help").Add<Help_Script>();
        if (scene == "Loading")
        {
            Make("Loading").Add<LoadingSpin>();
            Make("Spinner").Add<Button_Rotation>().rotationDirection = new Vector3(0, 0, -90);
        }
        if (scene == "Level") Level();
    }

    static void Level()
    {
        // Both cars carry the Player tag, and the enter command uses that tag to pick the
        // colliding car, taking the first active one.
        GameObject Car(string name)
        {
            var car = Make(name);
            car.tag = "Player";
            car.Add<Rigidbody>();
            car.Add<Collider>();
            return car;
        }
        GameObject player1 = Car("player1"), player2 = Car("player2");
        var cars = Make("GameController").Add<GameController>();
        cars.player1 = player1;
        cars.player2 = player2;

        var main = Make("MainCamera", 0, 7, -10);
        main.Add<camera>().player = player1.transform;
        var intro = Make("CameraPath");
        intro.Add<Cameramove_New>().target = player1.transform;
        var cameras = Make("CameraChange").Add<CamerachangeScript>();
        cameras.MainCamera = main;
        cameras.CameraPath = intro;
        var path = Make("CameraRoute").Add<iTweenPath>();
        path.pathName = "path";
        // Two legs of 50 units each make a 100-unit route; the tests expect the main camera at the
        // corner (50, 7, -10) halfway through 100 seconds.
        path.nodes.AddRange(new[] { new Vector3(0, 7, -10), new Vector3(50, 7, -10), new Vector3(50, 7, 40) });
        var turn = Make("CameraSwitch").Add<change_camera_script>();
        turn.Player = player1;
        turn.smothfolow = Make("SmoothFollowCamera");
        turn.itwencam = Make("iTweenCamera");

        var gui = Make("GUI");
        var controller = gui.Add<GUI_Controller>();
        var timer = gui.Add<CounterTimer>();
        gui.Add<AudioSource>();
        controller.heyzapp = Make("Heyzap");
        controller.player = player1;
        controller.MainCamera = main;
        controller.unityadpause = Make("PauseAd");
        controller.unityadpause.SetActive(false);
        timer.level_Time = 60;
        timer.Healthdow = Make("Healthdow");

        // The particles are shared: every plane's fields partcal_happy1 to partcal_happy10 are set
        // by reflection to Particle1 to Particle10.
        var particles = Enumerable.Range(1, 10).Select(i => Make("Particle" + i)).ToArray();
        var lapText = Make("LapComplete_text");
        for (int i = 1; i <= 10; i++)
        {
            // Planes stand 20 units apart along z, from Plane1 at 20 to Plane10 at 200.
            var plane = Make("Plane" + i, 0, 0, 20 * i).Add<car_collide>();
            for (int j = 1; j <= 10; j++) typeof(car_collide).GetField("partcal_happy" + j).SetValue(plane, particles[j - 1]);
            plane.LapComplete_text = lapText;
        }
        Make("Terrain").Add<Terrion_Gameover>();
        Make("MissionTimer").Add<TimerForMissionComplete>().objMissionComplete = Make("Bridge");
    }
}
