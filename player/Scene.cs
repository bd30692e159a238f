// The host's part of the Unity player: builds the main scene that the scripts expect (as Unity would
// deserialise it), makes a region scene when one is loaded, and turns user input into frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Build must run before Screenshot and before any region load, because both read Script.
/// </summary>
public static class Scene
{
    public static Camera_Script Script;
    /// <summary>
    /// Program runs this many frames after building and again after each command.
    /// </summary>
    public const int FramesPerCommand = 15;

    // Objects that the code finds by name.
    static readonly Dictionary<string, string> FoundNames = new Dictionary<string, string>
    {
        { "systemsPanel", "Systems Panel" }, { "hideInterfaceButton", "Hide Interface Button" },
    };
    /// <summary>
    /// ParentOf places these under the inactive Templates root, so Describe never prints them.
    /// </summary>
    static readonly string[] Templates = { "scenePanel", "sceneButton", "filterGroupRowPanel", "filterGroupToggle", "filterGroupPinsToggle", "storeAppPanel", "storeButton", "storeFreeAppText", "storeFullVersionText" };
    /// <summary>
    /// These are deactivated after parenting. Describe stops at an inactive object, so each of them
    /// hides its whole subtree from the screen dump.
    /// </summary>
    static readonly string[] ClosedAtStart = { "languagePanel", "helpPanel", "sharePanel", "infoPanel", "settingsPanel", "storePanel", "povPanel", "bannerCatfishPanel", "detailsPanel", "detailGalleryPanel", "filterGroupsContainerPanel", "loadingLanguagePanel" };
    /// <summary>
    /// Dress gives a Button to an object that already holds a Text only when its name is listed
    /// here.
    /// </summary>
    static readonly string[] TextsWithButton = { "pinsButtonText", "hideButtonText", "unhideAllButtonText" };
    /// <summary>
    /// ParentOf puts an object whose name starts with one of these prefixes under that prefix plus
    /// Panel, unless an earlier rule matched. For example, helpOneFingerText goes under helpPanel.
    /// </summary>
    static readonly string[] PanelPrefixes = { "language", "help", "share", "info", "settings", "store", "pov", "details" };
    // What the menus, canvases and panels hold, as the scene does, so that showing or hiding one takes its contents along.
    static readonly Dictionary<string, string[]> Holders = new Dictionary<string, string[]>
    {
        { "menuSystems", new[] { "systemsPanel", "regionHeadButton", "regionTrunkButton", "regionUpperLimbButton", "regionLowerLimbButton", "regionsTitleText", "menuSystemsScrollRect", "menuSystemsScrollbar", "buttonCloseMenuSystems" } },
        { "loadingCanvas", new[] { "loadingImage", "loadingSceneText" } },
        { "loadingLanguagePanel", new[] { "loadingLanguageImage" } },
        { "menu3D", new[] { "filterButton", "pinsButton", "hideButton", "unhideAllButton", "musclesLayersModeButton", "musclesLayerLessButton", "musclesLayerMoreButton", "frameAllButton", "povButton" } },
        { "galleryCanvas", new[] { "detailGalleryPanel" } },
        { "detailGalleryPanel", new[] { "detailGalleryImg", "detailGalleryImgLabel" } },
        { "detailsPanel", new[] { "namePanel", "musclesDetailsPanel" } },
        { "namePanel", new[] { "detailNameText", "detailName2Text" } },
        { "musclesDetailsPanel", new[] { "detailOriginText", "detailInsertionText", "detailInnervationText", "detailBloodSupplyText", "detailActionText" } },
        { "bannerCatfishPanel", new[] { "bannerMuscularSystemFullButton" } },
        { "bannerMuscularSystemFullButton", new[] { "bannerMuscularSystemFullTitleText", "bannerMuscularSystemFullVersionText", "bannerMuscularSystemFullFeaturesText" } },
    };

    // The region groups: hierarchy name, table suffix, model and pin name prefixes, material.
    static readonly string[][] Groups =
    {
        new[] { "Bones", "bones", "Bon_B", "Pin_B", "Bone" }, new[] { "Muscles", "muscles", "Mus_M", "Pin_M", "Muscle" },
        new[] { "Nerves", "nerves", "Ner_N", "Pin_N", "Nerve" }, new[] { "Veins", "veins", "Vei_V", "Pin_V", "Vein" },
        new[] { "Arteries", "arteries", "Art_A", "Pin_A", "Artery" },
    };

    public static Camera_Script Build()
    {
        // Host.Reset runs before any object is created. The loader is set here so that a region
        // load reaches LoadRegion.
        Host.Reset();
        Host.sceneLoader = LoadRegion;
        var templates = new GameObject("Templates");
        // Inactive, so Describe skips everything parented under it.
        templates.SetActive(false);
        // The MainCamera tag is what lets Camera.main, used by ScreenPointOf and Screenshot, find
        // this camera.
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        Script = camera.AddComponent<Camera_Script>();

        var objects = new Dictionary<string, GameObject>();
        // One object is made per public instance field. It is named from FoundNames when listed,
        // so a lookup by a name such as Systems Panel finds it. Font fields get a Font object and
        // no GameObject.
        foreach (var field in typeof(Camera_Script).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(Font)) { field.SetValue(Script, new Font { name = field.Name }); continue; }
            var go = new GameObject(FoundNames.TryGetValue(field.Name, out var found) ? found : field.Name);
            objects[field.Name] = go;
            // centerObj gets no UI components, because it is the 3D pivot.
            if (field.Name != "centerObj") Dress(go, field.Name, field.FieldType);
            // GameObject fields take the object itself. Other fields take the component of their
            // type that Dress added.
            field.SetValue(Script, field.FieldType == typeof(GameObject) ? (object)go : go.GetComponent(field.FieldType));
        }
        // Parenting needs a second pass, because ParentOf looks up other field objects by name,
        // and all of them exist only once the first loop has finished.
        foreach (var pair in objects)
        {
            var parent = ParentOf(pair.Key, objects, templates);
            if (parent != null) pair.Value.transform.SetParent(parent.transform, false);
            if (ClosedAtStart.Contains(pair.Key)) pair.Value.SetActive(false);
        }
        // Describe prints any size other than 160x30, so these two show as 300x60 and 300x300.
        objects["namePanel"].GetComponent<RectTransform>().sizeDelta = new Vector2(300, 60);
        objects["detailsContainerPanel"].GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
        objects["menuSystemsScrollRect"].GetComponent<ScrollRect>().horizontalScrollbar = objects["menuSystemsScrollbar"].GetComponent<Scrollbar>();
        // These two root objects are not fields. Dress gives each one only a RectTransform, an
        // Animator and an Image.
        foreach (var side in new[] { "Left Background Panel", "Right Background Panel" }) Dress(new GameObject(side), side, typeof(GameObject));
        // An empty name gets the same three components. This row sits inside povPanel.
        Dress(new GameObject("POV Row 2 Panel"), "", typeof(GameObject)).transform.SetParent(objects["povPanel"].transform, false);

        // The filter panel's buttons, wired as in the scene: the filter button opens the panel and fills
        // it, the close button hides it and destroys its rows.
        var filterPanel = objects["filterGroupsContainerPanel"];
        // It is dressed with the name Button so that Dress adds a Button component to it.
        var close = Dress(new GameObject("Close Filter Button"), "Button", typeof(GameObject));
        close.transform.SetParent(filterPanel.transform, false);
        var hide = close.AddComponent<HideGameObject>();
        hide.@object = filterPanel;
        var destroy = close.AddComponent<DestroyFilterGroups>();
        destroy.@object = objects["filterGroupsPanel"];
        // One click hides the container first, then destroys the rows under filterGroupsPanel.
        close.GetComponent<Button>().onClick.AddListener(() => { hide.hideObject(); destroy.destroyFilterGroups(); });
        Script.filterButton.onClick.AddListener(() => { filterPanel.SetActive(true); Script.load_filterGroupsToggles(); });

        // The model turns around centerObj; ParentObj holds the loaded region under it.
        Script.centerObj.name = "CenterObj";
        Script.centerObj.AddComponent<ObjRotation_Script>();
        // Screenshot reports ParentObj's position as the model's position.
        new GameObject("ParentObj").transform.SetParent(Script.centerObj.transform, false);
        new GameObject("DummyCenterObj");
        new GameObject("RelativeCenterObj");
        return Script;
    }

    // UI components by field type and name, as the code asks of each object.
    static GameObject Dress(GameObject go, string name, Type type)
    {
        // Every object first gets a RectTransform and an Animator. Then, in order: the field's own
        // component; a Text for GameObject fields named ...Text; a Graphic if there is none yet
        // (RawImage for ...Img, otherwise Image, and none on a Canvas or EventSystem); a Button
        // for ...Button names without a Selectable; and scroll parts by name. Example: the Text
        // field pinsButtonText gets a Text, no Image because Text is a Graphic, and a Button
        // because it is listed in TextsWithButton.
        go.AddComponent<RectTransform>();
        go.AddComponent<Animator>();
        if (type != typeof(GameObject)) go.AddComponent(type);
        if (type == typeof(GameObject) && name.EndsWith("Text")) go.AddComponent<Text>();
        if (go.GetComponent<Graphic>() == null && !(go.GetComponent<Canvas>() || go.GetComponent<EventSystem>()))
            go.AddComponent(name.EndsWith("Img") ? typeof(RawImage) : typeof(Image));
        if (name.Contains("Button") && go.GetComponent<Selectable>() == null && (go.GetComponent<Text>() == null || TextsWithButton.Contains(name)))
            go.AddComponent<Button>();
        if (name.Contains("ScrollRect") || name.Contains("ScrollPanel")) go.AddComponent<ScrollRect>();
        if (name.EndsWith("Scrollbar")) go.AddComponent<Scrollbar>();
        return go;
    }

    // "<x>Text" sits in "<x>"; the holders' contents in them; templates out of Find's reach; a panel's labels and buttons in the panel.
    static GameObject ParentOf(string name, Dictionary<string, GameObject> objects, GameObject templates)
    {
        // Rules are tried in order and the first match wins. For example, regionHeadButtonText
        // goes under an object named regionHeadButton when one exists.
        if (name.EndsWith("Text") && objects.TryGetValue(name.Substring(0, name.Length - 4), out var owner)) return owner;
        var holder = Holders.FirstOrDefault(h => h.Value.Contains(name)).Key;
        if (holder != null) return objects[holder];
        if (Templates.Contains(name)) return templates;
        if (name.Contains("FlagMainLanguage") || name.Contains("FlagSecondaryLanguage")) return objects["languagePanel"];
        if (name.StartsWith("backgroundColor")) return objects["settingsPanel"];
        // The two filter panels themselves are excluded here. No prefix matches them either, so
        // they stay at the root.
        if (name.StartsWith("filterGroups") && name != "filterGroupsPanel" && name != "filterGroupsContainerPanel") return objects["filterGroupsContainerPanel"];
        var prefix = PanelPrefixes.FirstOrDefault(p => name.StartsWith(p) && name != p + "Panel" && name != p + "Button" && name != p + "ButtonText");
        // When no rule matched, the object stays at the root.
        return prefix == null ? null : objects[prefix + "Panel"];
    }

    // The region scene that Application.LoadLevelAdditiveAsync asks for: every model and pin of the database
    // as boxes side by side, and the points of view of that scene.
    static void LoadRegion(string sceneName)
    {
        // The database name is read by reflection from Camera_Script's non-public instance field
        // DatabaseName.
        var db = new dbAccess();
        db.OpenDB((string)typeof(Camera_Script).GetField("DatabaseName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Script));
        var root = new GameObject(sceneName);
        // Both counters run across all groups, so every model gets its own x slot, 1.5 apart. With
        // three bone rows, the first muscle model sits at x 4.5. Pins use a separate counter.
        int x = 0, pinX = 0;
        foreach (var g in Groups)
        {
            var holder = new GameObject(g[0]);
            holder.transform.SetParent(root.transform, false);
            foreach (ArrayList row in db.ReadFullTable("models_" + g[1]))
            {
                var at = new Vector3(x++ * 1.5f, 0, 0);
                // Each row gives a visible box named from the model prefix and the row's first
                // column, such as Bon_B7, with the group's material. It also gives a hidden twin,
                // such as Bon_BH7, at the same spot, and only the twin gets a Collider.
                var model = Box(g[2] + row[0], "models_" + g[1] + "_visible", holder, at, new Vector3(1, 2, 0.5f));
                model.GetComponent<Renderer>().material = new Material { name = g[4] };
                Box(g[2] + "H" + row[0], "models_" + g[1] + "_hidden", holder, at, new Vector3(1, 2, 0.5f)).AddComponent<Collider>().size = new Vector3(1, 2, 0.5f);
            }
            foreach (ArrayList row in db.ReadFullTable("pins_" + g[1]))
            {
                // A pin is a thin needle tagged pins_ plus the group suffix, with a disc child 0.4
                // above it. The disc, named without the A, carries the Collider and an Animator.
                var needle = Box(g[3] + "A" + row[0], "pins_" + g[1], holder, new Vector3(pinX++ * 1.5f, 1.8f, -0.5f), new Vector3(0.1f, 0.5f, 0.1f));
                var disc = Box(g[3] + row[0], "pins_" + g[1] + "_disc", needle, new Vector3(0, 0.4f, 0), new Vector3(0.5f, 0.5f, 0.05f));
                disc.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.05f);
                disc.AddComponent<Animator>();
            }
        }
        // The scene id is column 0 of the first scenes row whose column 4 equals the scene name.
        // First throws if no row matches.
        var sceneId = db.ReadFullTable("scenes").Cast<ArrayList>().First(s => (string)s[4] == sceneName)[0];
        foreach (ArrayList pov in db.ReadFullTable("pov"))
            if (Equals(pov[0], sceneId)) Box("Pov_" + pov[1], "Untagged", root, new Vector3((Convert.ToInt32(pov[1]) - 1) * 3, 0, 0), new Vector3(3, 2, 0.5f));
        db.CloseDB();
    }

    /// <summary>
    /// at is a local position, relative to the parent.
    /// </summary>
    static GameObject Box(string name, string tag, GameObject parent, Vector3 at, Vector3 size)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = at;
        go.AddComponent<Renderer>().size = size;
        return go;
    }

    // ---- Input, as a user gives it ----

    public static void Press(string method, string argument = null)
    {
        // Scans every MonoBehaviour under every root and calls the first public method with that
        // name and the right parameter count: none without an argument, exactly one with it. Later
        // matches are ignored.
        foreach (var script in Host.Roots().SelectMany(r => r.GetComponentsInChildren(typeof(MonoBehaviour))).Cast<MonoBehaviour>())
        {
            var m = script.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (argument == null ? 0 : 1));
            if (m == null) continue;
            // The text argument is converted to the parameter's type, so "3" becomes the int 3. A
            // failed conversion throws, and exceptions from the method itself come wrapped by
            // Invoke.
            m.Invoke(script, argument == null ? null : new[] { Convert.ChangeType(argument, m.GetParameters()[0].ParameterType) });
            return;
        }
        throw new ArgumentException("no public method " + method + " in the scene");
    }

    // The Button or Toggle on that object, or the first one inside it.
    public static void Click(string name)
    {
        // GameObject.Find finds only active objects, so a control inside a closed panel can't be
        // clicked.
        var go = GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
        // GetComponentInChildren checks the object itself before its children.
        var control = (Selectable)go.GetComponentInChildren(typeof(Selectable)) ?? throw new ArgumentException(name + " has no button");
        // A non-interactable control is reported and left unclicked, without throwing.
        if (!control.interactable) { Host.Print(name + " is not interactable"); return; }
        // A Toggle is flipped. Any other Selectable is cast to Button, and the cast throws if it
        // is not one.
        if (control is Toggle toggle) toggle.isOn = !toggle.isOn;
        else ((Button)control).onClick.Invoke();
    }

    /// <summary>
    /// A button of -1 moves the pointer only. Each call runs exactly one frame.
    /// </summary>
    static void Mouse(float x, float y, int button, bool pressed)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        if (button >= 0) Input.SetMouseButton(button, pressed);
        Host.Frame();
    }

    // The pointer moves there first, then presses and releases in the frames after.
    public static void LeftClick(float x, float y, int clicks = 1)
    {
        // One click takes three frames: move, press, release. dclick takes five.
        Mouse(x, y, -1, false);
        for (int i = 0; i < clicks; i++)
        {
            Mouse(x, y, 0, true);
            Mouse(x, y, 0, false);
        }
    }

    public static Vector3 ScreenPointOf(string name)
    {
        var go = GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
        // The centre of the object's renderer bounds is projected to screen space. An object
        // without a Renderer throws here.
        return Camera.main.WorldToScreenPoint(go.GetComponent<Renderer>().bounds.center);
    }

    public static void Drag(int button, float x0, float y0, float x1, float y1, int steps = 10)
    {
        Mouse(x0, y0, -1, false);
        Mouse(x0, y0, button, true);
        // Steps 1 to steps move by even fractions with the button held, and the last step lands on
        // the end point. From 0,0 to 100,50, step 5 of 10 is at 50,25. A default drag runs 13
        // frames.
        for (int i = 1; i <= steps; i++) Mouse(x0 + (x1 - x0) * i / steps, y0 + (y1 - y0) * i / steps, button, true);
        Mouse(x1, y1, button, false);
    }

    public static void Scroll(float delta)
    {
        Input.scrollDelta = delta;
        Host.Frame();
    }

    /// <summary>
    /// The frame count is rounded up. With a 0.25 s frame time, 1 s gives 4 frames and 1.1 s gives
    /// 5.
    /// </summary>
    public static void Wait(float seconds) => Host.Frames((int)Math.Ceiling(seconds / Time.deltaTime));

    // A desktop window resized by the user: windowed, at the new size.
    public static void Resize(int width, int height)
    {
        // false means windowed.
        Screen.SetResolution(width, height, false);
        Host.Frame();
    }

    // ---- The screen, as text ----

    public static List<string> Screenshot()
    {
        var lines = new List<string>();
        var cam = Camera.main;
        // The first line sums up the screen size, the camera, the background colour, and the state
        // of ParentObj and centerObj. A missing ParentObj leaves its position blank.
        lines.Add($"screen {Screen.width}x{Screen.height}; camera {cam.transform.position} background {cam.backgroundColor}; model at {GameObject.Find("ParentObj")?.transform.position} turned {Script.centerObj.transform.rotation}");
        foreach (var root in Host.Roots()) Describe(root, lines, "");
        return lines;
    }

    static void Describe(GameObject go, List<string> lines, string path)
    {
        // An inactive object ends the walk for its whole subtree, whatever its children's own
        // flags are.
        if (!go.activeSelf) return;
        // Paths join names with a slash from the root down, for example a/b/c.
        path += (path == "" ? "" : "/") + go.name;
        var parts = new List<string>();
        var text = go.GetComponent<Text>();
        // Only parts that differ from a plain state are listed: enabled non-empty text, a size
        // other than 160x30, a sprite or texture, and an Image colour other than white.
        if (text != null && text.enabled && text.text != "") parts.Add("\"" + text.text + "\"");
        var rect = go.GetComponent<RectTransform>();
        if (rect != null && rect.sizeDelta != new Vector2(160, 30)) parts.Add($"size {rect.sizeDelta.x:0}x{rect.sizeDelta.y:0}");
        var image = go.GetComponent<Image>();
        if (image != null && image.sprite != null) parts.Add("<" + image.sprite.name + ">");
        if (image != null && image.color != Color.white) parts.Add("colour " + image.color);
        var raw = go.GetComponent<RawImage>();
        if (raw != null && raw.texture != null) parts.Add("<" + raw.texture.name + ">");
        var control = go.GetComponent<Selectable>();
        if (control is Button) parts.Add(control.interactable ? "[button]" : "[button, disabled]");
        if (control is Toggle t) parts.Add("[toggle " + (t.isOn ? "on" : "off") + (t.interactable ? "" : ", disabled") + "]");
        var animator = go.GetComponent<Animator>();
        // An animator's state appears in braces once it has one.
        if (animator != null && animator.state != null) parts.Add("{" + animator.state + "}");
        // A renderer colour is shown only for tagged boxes: visible models, pin needles and discs.
        // Hidden twins and Untagged view boxes are left out.
        if (go.GetComponent<Renderer>() != null && !go.tag.EndsWith("_hidden") && go.tag != "Untagged")
            parts.Add("3D " + go.GetComponent<Renderer>().material.color);
        // An object with no parts prints nothing, but its children are still walked.
        if (parts.Count > 0) lines.Add(path + ": " + string.Join(" ", parts));
        for (int i = 0; i < go.transform.childCount; i++) Describe(go.transform.GetChild(i).gameObject, lines, path);
    }
}
