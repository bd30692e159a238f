using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's world is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the app as the player does, with its own PlayerPrefs, and reads what the screen holds.
static class App
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly Type[] StaticOwners = { typeof(Camera_Script), typeof(ObjRotation_Script) };
    static readonly (FieldInfo field, object value)[] Statics =
        StaticOwners.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Select(f => (f, f.GetValue(null))).ToArray();

    public static Camera_Script Cam;

    public static string NewPrefs() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid())).FullName;

    // A fresh start: the static view flags back to their first values, Awake and Start run.
    public static Camera_Script Start(string prefs = null, RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
    {
        foreach (var (field, value) in Statics) field.SetValue(null, value);
        Application.persistentDataPath = prefs ?? NewPrefs();
        Application.platform = platform;
        Screen.SetResolution(1920, 1080, false);
        Host.printer = null;
        Cam = Scene.Build();
        Frames();
        return Cam;
    }

    // A fresh start with the head muscles scene open.
    public static Camera_Script StartInHead()
    {
        var cam = Start();
        Open("Head Muscles");
        return cam;
    }

    public static void Frames(int count = Scene.FramesPerCommand) => Host.Frames(count);

    // Opens the scene behind that button of the systems menu, as a click on it does.
    public static void Open(string sceneButtonText)
    {
        var panel = Find("Systems Panel").transform;
        for (int i = 0; i < panel.childCount; i++)
            if (panel.GetChild(i).GetComponentInChildren(typeof(Text)) is Text t && t.text == sceneButtonText)
                Scene.Click(panel.GetChild(i).name);
        Frames();
    }

    public static void Press(string method, object arg = null)
    {
        Scene.Press(method, arg?.ToString());
        Frames();
    }

    public static void Click(string name)
    {
        Scene.Click(name);
        Frames();
    }

    public static void ClickOn(string name, int clicks = 1)
    {
        var p = Scene.ScreenPointOf(name);
        Scene.LeftClick(p.x, p.y, clicks);
        Frames();
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static bool Active(string name) => Find(name) != null;
    public static T Get<T>(string field) => (T)typeof(Camera_Script).GetField(field, Any).GetValue(Cam);
    public static void Set(string field, object value) => typeof(Camera_Script).GetField(field, Any).SetValue(Cam, value);
    public static bool Interactable(Component c) => ((Selectable)c.GetComponent(typeof(Selectable))).interactable;
    public static bool Interactable(GameObject g) => g.GetComponent<Selectable>().interactable;
    public static string Sprite(Component c) => c.GetComponent<Image>().sprite?.name;
    public static string Sprite(GameObject g) => g.GetComponent<Image>().sprite?.name;
    public static string State(GameObject g) => g.GetComponent<Animator>().state;
    public static Color ColorOf(string name) => Find(name).GetComponent<Renderer>().material.color;
    public static bool Printed(string line) => Host.output.Contains(line);
    public static string Pref(string key) => PlayerPrefs.GetString(key);
}
