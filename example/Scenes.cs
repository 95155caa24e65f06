using System;
using System.Linq;
using System.Reflection;
using Plugin;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the part of the scene files: builds each scene's objects as blank placeholders with plain names
/// and sets their serialized fields, before the engine sends Awake and Start.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Order matters: shape i is the prefab at index i, and its idle box sits at x = 2i - 4, so
    /// Small is at -4 and TamGiac at 4.
    /// </summary>
    private static readonly string[] m_ShapeNames = { "Small", "Big", "Height", "Tron", "TamGiac" };

    /// <summary>
    /// Registers the build list, builds the managers that live across scenes, then opens the first scene.
    /// </summary>
    public static void Start(string firstScene)
    {
        // Fourteen entries: MenuGame at index 0, LevelMenu at 1, and Level n at index n + 1, so
        // Level12 is index 13.
        var levels = Enumerable.Range(1, 12).Select(n => "Level" + n);
        SceneManager.BuildList = new[] { "MenuGame", "LevelMenu" }.Concat(levels).ToArray();
        SceneManager.Build = Build;
        var sound = new GameObject("SoundManager");
        var sounds = Enum.GetValues<TypeSound>().Select(t => new Sound { types = t, clip = new AudioClip { name = t.ToString() } });
        Set(sound.AddComponent<SoundManager>(), "sounds", sounds.ToArray(), "audioBG", sound.AddComponent<AudioSource>());
        new GameObject("GamePlayManager").AddComponent<GamePlayManager>();
        new GameObject("Loading").AddComponent<Loading>();
        // The id has to be set before Awaken, since AdmobController.Awake requests an interstitial
        // with it and marks its object kept.
        Set(new GameObject("AdmobController").AddComponent<AdmobController>(), "m_InterstitialId", "interstitial");
        // These managers get Awake and Start now, before the first load. LoadScene then destroys
        // every object not marked kept and wakes only the objects that have not had Awake.
        Engine.Awaken();
        SceneManager.LoadScene(firstScene);
    }

    private static void Build(string scene)
    {
        if (scene == "MenuGame")
        {
            Set(new GameObject("UIManagerMenu").AddComponent<UIManagerMenu>(),
                "m_OnMusic", Make("OnMusic"), "m_OffMusic", Make("OffMusic"), "m_BtnPlay", Make("BtnPlay"));
        }
        else if (scene == "LevelMenu")
        {
            Set(new GameObject("UIManagerLevelGame").AddComponent<UIManagerLevelGame>(),
                "m_BtnLevelClose", Twelve("Lock"), "m_BtnLevelOpen", Twelve("BtnLevel"));
        }
        else
        {
            // LoadScene calls Build only for names in the build list, so this branch sees Level1
            // to Level12; for example, "Level10" gives 10.
            BuildLevel(int.Parse(scene.Substring("Level".Length)));
        }
    }

    private static void BuildLevel(int level)
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        Set(canvas.AddComponent<UIManager>(), "m_TxtCountBoxSmall", Text("CountSmall"), "m_TxtCountBoxBig", Text("CountBig"),
            "m_TxtCountBoxHeight", Text("CountHeight"), "m_TxtCountBoxTron", Text("CountTron"),
            "m_txtCountBoxTamGiac", Text("CountTamGiac"), "m_CountDestroy", Text("CountDestroy"),
            "m_GameOVer", Make("GameOver"), "m_GameWin", Make("GameWin"), "m_BestScore", Text("BestScore"),
            "m_Score", Text("Score"), "m_txtScoreView", Text("ScoreView"), "m_OnMusic", Make("OnMusic"),
            "m_OffMusic", Make("OffMusic"), "m_NextStacks", Make("NextStacks"));
        var number = Make("Number");
        number.AddComponent<SpriteRenderer>();
        var sprites = new[] { "3", "2", "1" }.Select(n => new Sprite { name = n }).ToArray();
        Set(new GameObject("IntroManager").AddComponent<IntroManager>(),
            "m_IsNeedDestroy", true, "m_Number", number, "m_SpriteNumber", sprites);

        // The script type is looked up by name, GameManagerLv plus the number, in the assembly
        // that holds GameManagerAll, so that type must exist there.
        var manager = new GameObject("GameManager").AddComponent(typeof(GameManagerAll).Assembly.GetType("GameManagerLv" + level));
        // Prefabs are assets, not part of the scene.
        var prefabs = m_ShapeNames.Select(n => new GameObject(n)).ToArray();
        // Out of Engine.Objects, the shapes are never found by Find, sent messages or woken, and
        // no load destroys them.
        Engine.Objects.RemoveAll(prefabs.Contains);
        var idleBoxes = m_ShapeNames.Select((n, i) => Make("Idle" + n, new Vector3(2f * i - 4f, 4f, 0f))).ToArray();
        Set(manager, "m_Stacks", prefabs, "m_IdleBox", idleBoxes, "m_LightCurrentBox", Make("Marker"),
            "m_ListInitStacks", new[] { 1, 2, 3, 4, 5 }, "CountBoxSmall", 1, "CountBoxBig", 1, "CountBoxHeight", 1,
            "CountBoxTron", 1, "CountBoxTamGiac", 1);
        // Level 1 gets the tutorial hint. Level 4 gets bricks at x = -3 and 3 with end markers at
        // -1 and 1. Levels 3, 5, 7 and 10 get one brick at the origin, and the other levels get
        // none.
        if (level == 1)
        {
            Set(manager, "m_TapTapToturial", Make("Tutorial"));
        }
        else if (level == 4)
        {
            Set(manager, "m_BrickLeft", Brick("BrickLeft", -3f), "m_BrickRight", Brick("BrickRight", 3f),
                "m_PosEndLeft", Make("EndLeft", new Vector3(-1f, 0f, 0f)), "m_PosEndRight", Make("EndRight", new Vector3(1f, 0f, 0f)));
        }
        else if (level == 3 || level == 5 || level == 7 || level == 10)
        {
            Set(manager, "m_Brick", Brick("Brick", 0f));
        }
        new GameObject("DestroyCTL").AddComponent<DestroyCTL>();
        new GameObject("Wall").tag = "Wall";
    }

    private static GameObject Make(string name, Vector3 position = default)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = position;
        return gameObject;
    }

    private static Text Text(string name)
    {
        return Make(name).AddComponent<Text>();
    }

    private static GameObject[] Twelve(string prefix)
    {
        return Enumerable.Range(1, 12).Select(n => Make(prefix + n)).ToArray();
    }

    private static GameObject Brick(string name, float x)
    {
        var brick = Make(name, new Vector3(x, 0f, 0f));
        brick.AddComponent<Rigidbody2D>();
        return brick;
    }

    /// <summary>
    /// Sets serialized fields, given as name and value pairs, as the scene file would.
    /// </summary>
    private static void Set(object target, params object[] fieldsAndValues)
    {
        for (int i = 0; i < fieldsAndValues.Length; i += 2)
        {
            FieldInfo field = null;
            // GetField does not return private fields declared on a base class, so the loop climbs
            // the base types until one declares the name. A name that no type declares throws once
            // BaseType runs out, and each value must be assignable to its field.
            for (var type = target.GetType(); field == null; type = type.BaseType)
            {
                field = type.GetField((string)fieldsAndValues[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            field.SetValue(target, fieldsAndValues[i + 1]);
        }
    }
}
