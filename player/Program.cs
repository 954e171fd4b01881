// The start: a console host that plays the Unity player's part on the engine stand-in. It builds the
// four scenes from code, as their scene files would, and ends each command of standard input with a
// frame of 0.02 s (commands: README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene on demand from a registered builder. The builder clears the name table,
/// creates objects through Obj so that one normalised name means one object, and adds components,
/// then Wire fills the scripts' empty public fields from that table.
/// </summary>
static class Program
{
    // The scene's objects by the name that the scripts' fields give them
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    // Fields spelt otherwise that stand for one object of the scene
    static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
    {
        ["perfectdrift"] = "perfectdrifttext", ["version"] = "appversion", ["challengecg"] = "challengeinfopanel"
    };
    // Blank placeholder art
    static readonly Sprite[] carSprites = Enumerable.Range(0, 20).Select(i => new Sprite { name = "car" + i }).ToArray();
    /// <summary>
    /// The price of car i, printed as costText i in the garage; car 11 costs 75, as the garage
    /// tests expect.
    /// </summary>
    static readonly int[] carPrices = { 0, 99800, 149800, 65400, 299800, 91400, 24000, 9800, 9800, 2150, 854, 75, 1852, 120, 7581, 79, 95, 7581, 351, 125 };

    static void Main()
    {
        // The first argument names the public GameControl field that GameScene sets to true by
        // reflection; the second names the wall, which is also its tag.
        Engine.RegisterScene("MainScene", () => GameScene("IsMianMode", "NormalWall"));
        Engine.RegisterScene("TimeMode", () => GameScene("IsTimeMode", "TimeWall"));
        Engine.RegisterScene("ChallengeMode", () => GameScene("IsChallengeMode", "ChallengeWall"));
        Engine.RegisterScene("Garage", Garage);
        // Kept across scenes
        new GameObject("GameEvents").AddComponent<GameEvents>();
        // GameEvents is made first because ADControl and GooglePGS subscribe to
        // GameEvents.instance in their Start.
        new GameObject("ADControl").AddComponent<ADControl>();
        new GameObject("GooglePGS").AddComponent<GooglePGS>();
        new GameObject("TireMarksControl").AddComponent<TireMarksControl>();
        SceneManager.LoadScene("MainScene");
        // One frame runs before the first command, so that command already meets the loaded main
        // scene.
        Engine.Frame();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so repeated spaces do not shift the words and a blank
            // line gives no words.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // show prints the screen as its frame leaves it
            if (words.Length > 0 && words[0] == "show")
            {
                // The frame runs before printing and no second frame follows, so show costs one
                // frame like any other command.
                Engine.Frame();
                Show();
                continue;
            }
            // Any exception, such as a missing word, an unknown key or an unparsable number, is
            // reported, and the frame still runs.
            try { Command(words); }
            catch (Exception) { Console.WriteLine("cannot do: " + line); }
            Engine.Frame();
        }
    }

    static void Command(string[] words)
    {
        switch (words.Length == 0 ? "" : words[0])
        {
            case "press":
                Input.Press(Key(words[1]));
                break;
            case "release":
                Input.Release(Key(words[1]));
                break;
            case "wait":
                // Counting starts at 1 because Main adds one more frame after each command: wait
                // 0.3 at 0.02 s per frame rounds to 15, which is 14 frames here plus that one. The
                // invariant culture keeps "1.5" readable under any locale.
                for (int i = 1; i < Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameSeconds); i++) Engine.Frame();
                break;
            case "click":
                // Sends the method named by the third word to the named object; an absent object
                // is only reported.
                Find(words[1])?.SendMessage(words[2]);
                break;
            case "hit":
                var wall = Find(words[1]);
                // Makes the car receive a collision with the named wall, as if it had driven into
                // it.
                if (wall != null) Find("Car")?.SendMessage("OnCollisionEnter2D", new Collision2D(wall));
                break;
            case "enter":
                // Hands the car the trigger's Collider2D, adding one first if the object has none;
                // for "Coin", GameObject.Find picks one of the twenty objects of that name.
                var trigger = Find(words[1]);
                if (trigger != null)
                    Find("Car")?.SendMessage("OnTriggerEnter2D", trigger.GetComponent<Collider2D>() ?? trigger.AddComponent<Collider2D>());
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + string.Join(" ", words));
                break;
        }
    }

    /// <summary>
    /// Matches case-insensitively, so "space" and "mouse0" give KeyCode.Space and KeyCode.Mouse0;
    /// an unknown name throws, and Main prints "cannot do".
    /// </summary>
    static KeyCode Key(string name)
    {
        KeyCode key;
        if (!Enum.TryParse(name, true, out key)) throw new ArgumentException(name);
        return key;
    }

    static GameObject Find(string name)
    {
        var o = GameObject.Find(name);
        if (o == null) Console.WriteLine("no object " + name);
        return o;
    }

    // Each active object's text, sprite, colour and alpha, and whether its particles play
    static void Show()
    {
        // The tests split the output on "timeScale=", so this line opens each show.
        Console.WriteLine("timeScale=" + Math.Round(Time.timeScale, 2));
        foreach (GameObject o in Engine.ActiveObjects)
        {
            var text = o.GetComponent<Text>();
            var image = o.GetComponent<Image>();
            var sprite = o.GetComponent<SpriteRenderer>();
            var group = o.GetComponent<CanvasGroup>();
            var particles = o.GetComponent<ParticleSystem>();
            Color? color = text != null ? text.color : image != null ? image.color : sprite?.color;
            // Objects with no colour, group or particles print nothing, so plain holders such as
            // checkPoint never appear.
            if (color == null && group == null && particles == null) continue;
            string line = o.name;
            if (text != null) line += " \"" + text.text + "\"";
            Sprite shown = image != null ? image.sprite : sprite?.sprite;
            if (shown != null) line += " sprite=" + shown.name;
            if (color != null)
            {
                Color c = color.Value;
                // White channels are left out; a colour of (1, 0.5, 0) rounds 127.5 to 128 and
                // prints as #FF8000.
                if (c.r < 1 || c.g < 1 || c.b < 1) line += $" color=#{(int)Math.Round(c.r * 255):X2}{(int)Math.Round(c.g * 255):X2}{(int)Math.Round(c.b * 255):X2}";
                line += " alpha=" + Math.Round(c.a, 2);
            }
            if (group != null) line += " alpha=" + Math.Round(group.alpha, 2);
            if (o.transform.localScale.x != 1) line += " scale=" + Math.Round(o.transform.localScale.x, 2);
            if (particles != null) line += particles.isPlaying ? " playing" : " stopped";
            Console.WriteLine(line);
        }
    }

    static void GameScene(string modeFlag, string wall)
    {
        // Clearing first makes names resolve only to this scene's new objects, not to those of the
        // previous scene.
        named.Clear();
        var controller = Obj("GameController");
        var game = controller.AddComponent<GameControl>();
        controller.AddComponent<PlayerPrefsControl>();
        typeof(GameControl).GetField(modeFlag).SetValue(game, true);
        Obj("AudioController").AddComponent<AudioControl>();
        Obj("DOTweenHelper").AddComponent<DOTweenHelper>();
        if (modeFlag == "IsTimeMode") Obj("SurvivalTimer").AddComponent<SurvivalTimer>();
        if (modeFlag == "IsChallengeMode")
        {
            Obj("ChallengeControl").AddComponent<ChallengeControl>();
            Obj("ChallengeCarSprite").AddComponent<Image>();
            Obj("WinnerCarSprite").AddComponent<Image>();
            Obj("WinnerText").AddComponent<Text>().text = "YOU WIN";
        }
        var runway = Obj("Runway");
        runway.AddComponent<SpriteRenderer>();
        runway.AddComponent<EdgeCollider2D>();
        runway.AddComponent<CapsuleCollider2D>();
        Obj("checkPoint");
        var car = Obj("Car");
        var cars = car.AddComponent<CarsControl>();
        car.AddComponent<Rigidbody2D>();
        car.AddComponent<SpriteRenderer>();
        cars.speedForce = 5f;
        cars.rotateTorque = 300f;
        cars.StrongerForce = 2f;
        // Coins bypass Obj, so they stay out of the name table and all share the name Coin.
        for (int i = 0; i < 20; i++) new GameObject("Coin").tag = "Coin";
        Obj(wall).tag = wall;
        Obj("PerfectDriftText").AddComponent<Text>().text = "PERFECT DRIFT";
        Obj("topscore_icon").AddComponent<Image>();
        Obj("AboutUS").AddComponent<CanvasGroup>().alpha = 0f;
        // Runs last, once every script is attached, since it reads only the fields of components
        // already on active objects.
        Wire();
    }

    static void Garage()
    {
        named.Clear();
        var garage = Obj("GarageController");
        garage.AddComponent<CarModelSetting>();
        garage.AddComponent<PlayerPrefsControl>();
        Obj("AudioController").AddComponent<AudioControl>();
        for (int i = 0; i < 20; i++)
        {
            Obj("LockIcon" + i).AddComponent<Image>();
            Obj("unLocked" + i).AddComponent<Image>().sprite = carSprites[i];
            Obj("chooseIcon" + i).AddComponent<Image>();
            Obj("costIcon" + i).AddComponent<Image>();
            // Slot i takes its price text from carPrices and its unlocked image from carSprites,
            // so slot 11 shows "75" and sprite car11.
            Obj("costText" + i).AddComponent<Text>().text = carPrices[i].ToString();
        }
        Wire();
    }

    static GameObject Obj(string name)
    {
        // Lowercases the name, drops a "ui_" prefix and applies the aliases: the object
        // PerfectDriftText and a field perfectDrift both reach the key perfectdrifttext and share
        // one object, which keeps the first name it was given.
        string key = name.ToLowerInvariant();
        if (key.StartsWith("ui_")) key = key.Substring(3);
        if (aliases.ContainsKey(key)) key = aliases[key];
        GameObject o;
        if (!named.TryGetValue(key, out o)) named[key] = o = new GameObject(name);
        return o;
    }

    // Fills every empty public field of the scene's scripts as the scene file would: one object a name
    static void Wire()
    {
        // GetFields without flags returns public instance and static fields alike; a field that
        // already holds a value is left alone, except Sprite[] fields, which always receive
        // carSprites.
        foreach (var script in Engine.ActiveObjects.SelectMany(o => o.GetComponents<MonoBehaviour>()))
            foreach (var field in script.GetType().GetFields())
            {
                Type type = field.FieldType;
                object value = field.GetValue(script);
                // A null GameObject field gets the object named after the field, which is created
                // if the scene has none; an empty List<GameObject> gets twenty objects, named
                // after the field with 0 to 19 appended.
                if (type == typeof(GameObject) && value == null) field.SetValue(script, Obj(field.Name));
                else if (typeof(Component).IsAssignableFrom(type) && value == null)
                {
                    var o = Obj(field.Name);
                    // An existing component of the field's type on that object is reused,
                    // otherwise one is added, so fields with the same name share one component.
                    field.SetValue(script, o.GetComponent(type) ?? o.AddComponent(type));
                }
                else if (type == typeof(Sprite[])) field.SetValue(script, carSprites);
                else if (value is List<GameObject> list && list.Count == 0)
                    for (int i = 0; i < 20; i++) list.Add(Obj(field.Name + i));
            }
    }
}
