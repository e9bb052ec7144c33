// The example host: it plays the engine's part for the game's behaviours. It builds the two levels
// in code, as the engine would load them from its scenes, with blank placeholders for the art and
// sound, and runs the stand-in player on commands read from standard input, one a line.
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>The levels by build index: 0 the main menu, 1 the battle.</summary>
public static class Levels
{
    /// <summary>Every tag that bullet.OnCollisionEnter checks; each has a target of that name.</summary>
    public static readonly string[] Tags =
    {
        "Container", "Drum1", "Drum2", "Drum3", "TankBody", "Building", "PatrolEnemy", "SniperEnemy", "Concrete", "Metal",
        "Untagged", "Terrian", "Heli_Enemy", "Heli2_Enemy", "f16first", "f16second", "f16third", "f16fourth", "car", "car1",
        "truck", "truck1", "factory_explode"
    };

    /// <summary>Registers both levels and loads the main menu.</summary>
    public static void Start()
    {
        // Both levels must be registered before the first load, because Player.LoadLevel looks up
        // the builder by index and an index with no builder throws.
        Player.RegisterLevel(0, MainMenu);
        Player.RegisterLevel(1, Battle);
        // LoadLevel clears the scene and then runs MainMenu, so every GameObject the builder
        // creates joins the new scene through its constructor.
        Player.LoadLevel(0);
    }

    public static void MainMenu()
    {
        new GameObject("Analytics").AddComponent(typeof(GoogleAnalyticsV3));
        var musicOff = new GameObject("Music Off");
        // The music-off object starts inactive, and the menu behaviour gets it through musicOff
        // below.
        musicOff.SetActive(false);
        var menu = new GameObject("Main Menu");
        menu.AddComponent(typeof(AudioSource));
        var ui = (MainMenuUI)menu.AddComponent(typeof(MainMenuUI));
        // There are eighteen custom styles, named "0" to "17". GUI records each Box and Button by
        // its style name, and a button press is matched by that name, so the names must differ for
        // clicks to reach the right button.
        ui.mySkin = new GUISkin { name = "mySkin", customStyles = Enumerable.Range(0, 18).Select(i => new GUIStyle { name = i.ToString() }).ToArray() };
        ui.SplashBg = new Texture { name = "SplashBg" };
        ui.TapToStartBg = new Texture { name = "TapToStartBg" };
        ui.helpText = new Texture { name = "helpText" };
        ui.btn_click = new AudioClip { name = "btn_click", length = 0.2f };
        ui.Shutter_sound = new AudioClip { name = "Shutter_sound", length = 0.5f };
        ui.musicOff = musicOff;
    }

    public static void Battle()
    {
        // There is one target per tag, spaced 20 units apart along z. For example, index 3
        // ("Drum3") stands at (0, 0, 60), far beyond the 1.5-unit reach between a target and a
        // shell.
        for (int i = 0; i < Tags.Length; i++)
        {
            var target = new GameObject(Tags[i]) { tag = Tags[i] };
            target.transform.position = new Vector3(0f, 0f, 20f * i);
            ((Collider)target.AddComponent(typeof(Collider))).radius = 1f;
            // Only the two enemy tags get an Animation component.
            if (Tags[i] == "PatrolEnemy" || Tags[i] == "SniperEnemy") target.AddComponent(typeof(Animation));
        }
        // These templates have only a Transform, so their Instantiate copies carry nothing else.
        // Their names differ from every tag, so Find never mistakes them for a target.
        foreach (var prefab in new[] { "Tank Explosion", "Tank Fire", "Wall Explosion", "Wall Fire", "Blood", "F16 Wreck", "Car Wreck", "Truck Wreck", "Factory Wreck" })
            new GameObject(prefab).transform.position = new Vector3(0f, -100f, 0f);
        var ground = new GameObject("Ground");
        ground.transform.position = new Vector3(0f, 0f, -50f);
        var soldier = new GameObject("Soldier");
        // The soldier starts 30 units straight above the ground object.
        soldier.transform.position = new Vector3(0f, 30f, -50f);
        var landing = (SoldierAcitve)soldier.AddComponent(typeof(SoldierAcitve));
        landing.beforeLanding = (StairSoldierAI)soldier.AddComponent(typeof(StairSoldierAI));
        landing.afterLanding = (StaticEnemyAI1)soldier.AddComponent(typeof(StaticEnemyAI1));
        // A disabled behaviour gets no Start or Update from Frame until it is enabled again.
        landing.afterLanding.enabled = false;
        landing.terrainGround = ground.transform;
        landing.distanceFromGround = 2f;
    }

    /// <summary>A new cannon shell six units in front of the target, pointing at it.</summary>
    public static GameObject Fire(GameObject target)
    {
        var shell = new GameObject("Cannon Shell");
        shell.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        // A 90° turn about y turns (0, 0, 6) into (6, 0, 0), so the shell sits six units toward -x
        // of the target and faces +x. For Drum1, at (0, 0, 20), the shell lands at (-6, 0, 20).
        shell.transform.position = target.transform.position - shell.transform.TransformDirection(new Vector3(0f, 0f, 6f));
        shell.AddComponent(typeof(Rigidbody));
        shell.AddComponent(typeof(Collider));
        shell.AddComponent(typeof(AudioSource));
        ((CannonBullet)shell.AddComponent(typeof(CannonBullet))).bulletspeed = 100;
        var fired = (bullet)shell.AddComponent(typeof(bullet));
        fired.cj = shell.transform;
        // References are resolved by name when the shell is fired. An object already destroyed is
        // no longer in the scene, so its field gets null.
        fired.prefebTankExplosion = Find("Tank Explosion");
        fired.prefabTankFire = Find("Tank Fire");
        fired.prefabWallExplosion = Find("Wall Explosion");
        fired.prefabWallFire = Find("Wall Fire");
        fired.bloodEffect = Find("Blood");
        fired.DestroyF16 = Find("F16 Wreck");
        fired.DestroyCar = Find("Car Wreck");
        fired.DestroyTruck = Find("Truck Wreck");
        fired.DestroyFactory = Find("Factory Wreck");
        fired.drums1 = Find("Drum1");
        fired.drums2 = Find("Drum2");
        fired.drums3 = Find("Drum3");
        fired.explosionSound = new AudioClip { name = "explosionSound", length = 1.5f };
        return shell;
    }

    /// <summary>The scene's object of that name, or null.</summary>
    public static GameObject Find(string name) => Player.Objects.FirstOrDefault(o => o.name == name);
}

public static class Program
{
    public static void Main()
    {
        Levels.Start();
        string line;
        // QuitCalled is checked before each read, so a quit during a command stops further input.
        // End of input also ends the loop.
        while (!Player.QuitCalled && (line = System.Console.ReadLine()) != null)
            Run(line);
        // Saves PlayerPrefs to its text file.
        Player.Stop();
    }

    /// <summary>Runs one command: tap, key NAME, click X Y, wait SECONDS, screen, fire TAG, move NAME X Y Z.</summary>
    public static void Run(string line)
    {
        // Runs of spaces are ignored, and a blank line does nothing.
        var words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // The invariant culture makes "0.5" parse the same in every locale. A bad number throws
        // FormatException, and a missing word throws IndexOutOfRangeException; both are caught
        // below.
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        try
        {
            switch (words[0])
            {
                case "tap":
                    Player.Frame(KeyCode.Space);
                    break;
                // Enum.TryParse also takes numbers, so "key 27" presses Escape. A name it cannot
                // parse falls to default.
                case "key" when System.Enum.TryParse(words[1], out KeyCode key):
                    Player.Frame(key);
                    break;
                case "click":
                    var point = new Vector3(Number(1), Number(2), 0f);
                    // The press and the release need separate frames. GUI.Button returns true only
                    // in the release frame, and only for the button that took the press.
                    Player.Frame(press: point);
                    Player.Frame(release: point);
                    break;
                case "wait":
                    // Each second is 60 frames, so "wait 0.5" runs 30 frames. The loop stops early
                    // once the game quits.
                    for (int i = 0; i < System.Math.Round(Number(1) * 60f) && !Player.QuitCalled; i++)
                        Player.Frame();
                    break;
                case "screen":
                    // Drawings holds only the last frame's drawing.
                    Player.Drawings.ForEach(drawn => System.Console.WriteLine("[screen] " + drawn));
                    break;
                // Targets are named after their tags, so the word finds them. Outside the battle
                // level, or for a name not in the scene, the command falls to default.
                case "fire" when Application.loadedLevel == 1 && Levels.Find(words[1]) is GameObject target:
                    Levels.Fire(target);
                    break;
                case "move" when Levels.Find(words[1]) is GameObject thing:
                    thing.transform.position = new Vector3(Number(2), Number(3), Number(4));
                    break;
                default:
                    System.Console.WriteLine("[host] unknown command, key, tag or name: " + line);
                    break;
            }
        }
        catch (System.Exception e) when (e is System.FormatException || e is System.IndexOutOfRangeException)
        {
            System.Console.WriteLine("[host] cannot read: " + line);
        }
    }
}
