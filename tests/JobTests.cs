/*
 * Drives the app through the scene that App builds, one user task per test. The tasks are
 * start-up, region and scene choice, mouse and touch navigation, selection, isolation, hiding,
 * framing, views, filters, pins, muscle layers, panels, languages, settings, store, banners, pause
 * and resize. Each test starts with Start or StartInHead, which reset Camera_Script's statics and
 * run Awake and Start. It then acts through Press, Click or ClickOn, each followed by a command's
 * worth of frames so coroutines and animations settle before the asserts. Results are read from
 * public fields, private fields through reflection, object activity, material colours, sprite
 * names and animator states.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static App;

// One test a job of the app, driven as a user would through the scene that the player builds.
public class JobTests
{
    /// <summary>
    /// The colour that unselected pins and the pins button show while pins are visible.
    /// </summary>
    static readonly Color Yellow = new Color(1f, 0.93f, 0.15f);

    /// <summary>
    /// Reads each button label of the systems panel in child order; the result is empty when the
    /// region has no scenes.
    /// </summary>
    static string[] SceneButtons()
    {
        var panel = Find("Systems Panel").transform;
        return Enumerable.Range(0, panel.childCount).Select(i => ((Text)panel.GetChild(i).GetComponentInChildren(typeof(Text))).text).ToArray();
    }

    [Fact]
    public void StartUpAppliesFirstStartDefaultsAndShowsRegionOne()
    {
        var cam = Start();
        Assert.Equal(new Color(0.25f, 0.25f, 0.25f), Camera.main.backgroundColor);
        // With an empty prefs folder, the first start stores English as the main language and
        // Latin as the secondary one.
        Assert.Equal("English", Pref("langPref"));
        Assert.Equal("Latin", Pref("lang2Pref"));
        Assert.True(cam.menuSystems.activeSelf);
        Assert.False(cam.menu3D.activeSelf);
        Assert.Equal("REGION_Head_ON", Sprite(cam.regionHeadButton));
        Assert.Equal(new[] { "Skull", "Head Muscles" }, SceneButtons());
    }

    [Fact]
    public void ChooseRegionLightsItsButtonAndRebuildsTheScenes()
    {
        var cam = Start();
        // Region 3 lights only the upper limb button, turns the head button off, and lists that
        // region's single scene.
        Press("chooseRegion", 3);
        Assert.Equal("REGION_Upper_ON", Sprite(cam.regionUpperLimbButton));
        Assert.Equal("REGION_Head", Sprite(cam.regionHeadButton));
        Assert.Equal(new[] { "Upper Limb Muscles" }, SceneButtons());

        // Value 7 matches none of the four region buttons, so all four fall back to their off
        // sprites and no scene is listed.
        Press("chooseRegion", 7);
        Assert.Equal(new[] { "REGION_Head", "REGION_Trunk", "REGION_Upper", "REGION_Lower" },
            new[] { cam.regionHeadButton, cam.regionTrunkButton, cam.regionUpperLimbButton, cam.regionLowerLimbButton }.Select(Sprite));
        Assert.Empty(SceneButtons());
    }

    [Fact]
    public void OpenSceneLoadsTheRegionAndFramesIt()
    {
        var cam = Start();
        Scene.Click("Scene Panel 1");
        // Exactly one frame runs here, so the loading canvas and its text are caught before
        // loading ends.
        Host.Frame();
        Assert.True(cam.loadingCanvas.activeSelf);
        Assert.StartsWith("Loading", cam.loadingSceneText.GetComponent<Text>().text);

        Frames();
        // After the remaining frames the loaded scene hangs under ParentObj. Its muscles span
        // layers 1 to 3, pins stay hidden until turned on, and framing has moved the camera in
        // past z = -20.
        Assert.Equal(Find("ParentObj").transform, Find("Head Muscles").transform.parent);
        Assert.Equal(5, Get<GameObject[]>("musclesModelsVisibleArray").Length);
        Assert.Equal(new Color(0.62f, 0f, 0f), ColorOf("Art_A1"));
        Assert.Equal(3, Get<int>("maxMusclesLayer"));
        Assert.Equal(1, Get<int>("minMusclesLayer"));
        Assert.False(Active("Pin_BA1"));
        Assert.True(Camera_Script.allFramed);
        Assert.True(Camera.main.transform.position.z > -20);
        Assert.False(cam.loadingCanvas.activeSelf);
        Assert.False(cam.menuSystems.activeSelf);
        Assert.True(cam.menu3D.activeSelf);
    }

    [Fact]
    public void SystemsMenuOpensOnTheCurrentRegionAndClosesBackToTheModel()
    {
        var cam = StartInHead();
        // A part is selected first, so the test also checks that opening the systems menu clears
        // the selection to id 0 and hides centerObj.
        ClickOn("Mus_MH1");
        Press("showMenuSystems");
        Assert.True(cam.menuSystems.activeSelf);
        Assert.False(cam.menu3D.activeSelf);
        Assert.False(cam.centerObj.activeSelf);
        Assert.Equal(0, Get<int>("selectedModelId"));
        Assert.Equal(new[] { "Skull", "Head Muscles" }, SceneButtons());

        Press("closeMenuSystems");
        Assert.False(cam.menuSystems.activeSelf);
        Assert.True(cam.menu3D.activeSelf);
        Assert.True(cam.centerObj.activeSelf);
    }

    [Fact]
    public void LeftDragTurnsTheModelUnlessItIsOneDegreeOrLess()
    {
        var cam = StartInHead();
        // A two-pixel left drag turns too little to count: the rotation stays at identity and the
        // anterior view flag stays on.
        Scene.Drag(0, 900, 500, 902, 500);
        Assert.Equal(Quaternion.identity, cam.centerObj.transform.rotation);
        Assert.True(Camera_Script.antView);

        // A hundred-pixel drag does rotate, which clears both the framed flag and the anterior
        // view flag.
        Scene.Drag(0, 900, 500, 1000, 500);
        Assert.NotEqual(Quaternion.identity, cam.centerObj.transform.rotation);
        Assert.False(Camera_Script.allFramed);
        Assert.False(Camera_Script.antView);
    }

    [Fact]
    public void RightDragPansAndScrollZooms()
    {
        StartInHead();
        var model = Find("Mus_M1").transform.position;
        float z = Camera.main.transform.position.z;
        // Mouse button 1 pans the view.
        Scene.Drag(1, 900, 500, 1000, 600);
        Frames();
        // On release the pivot is recentred: the camera is back on the axis and the model has moved across.
        Assert.Equal(0, Camera.main.transform.position.x, 3);
        Assert.True(Find("Mus_M1").transform.position.x > model.x + 0.1f);
        Assert.True(Find("Mus_M1").transform.position.y > model.y + 0.1f);
        Assert.Equal(z, Camera.main.transform.position.z, 3);

        Scene.Scroll(0.1f);
        // Scrolling 0.1 moves the camera by 15% of its z times the scroll. For example, z = -10
        // becomes -10 - 0.1 × (-10) × 0.15 = -9.85, which is closer to the model.
        Assert.Equal(z - 0.1f * z * 0.15f, Camera.main.transform.position.z, 3);
    }

    /// <summary>
    /// Sets the touches for one frame and runs exactly that frame. An empty call lifts every
    /// finger, so the next gesture starts from nothing.
    /// </summary>
    static void Touches(params Touch[] touches)
    {
        Input.touches = touches;
        Host.Frame();
    }

    /// <summary>
    /// The delta defaults to zero; only the pinch frame needs one.
    /// </summary>
    static Touch Finger(int id, Vector2 at, TouchPhase phase, Vector2 delta = default) =>
        new Touch { fingerId = id, position = at, phase = phase, deltaPosition = delta };

    [Fact]
    public void TouchRotatesPansPinchesSelectsAndFrames()
    {
        // On an iPhone the database is opened from the app's Raw folder.
        System.IO.Directory.CreateDirectory(Application.dataPath + "/Raw");
        // The copy has to happen before Start, because start-up already reads scenes from the
        // database; true overwrites a copy left by an earlier run.
        System.IO.File.Copy(Application.streamingAssetsPath + "/MuscularSystem.sqlite", Application.dataPath + "/Raw/MuscularSystem.sqlite", true);
        var cam = Start(platform: RuntimePlatform.IPhonePlayer);
        Open("Head Muscles");

        // One finger moving 200 pixels and lifting turns the model, just as a left drag does.
        Touches(Finger(0, new Vector2(900, 500), TouchPhase.Began));
        Touches(Finger(0, new Vector2(1100, 500), TouchPhase.Moved));
        Touches(Finger(0, new Vector2(1100, 500), TouchPhase.Ended));
        Touches();
        Assert.NotEqual(Quaternion.identity, cam.centerObj.transform.rotation);

        Press("frameAll");
        var before = Camera.main.transform.position;
        // The two fingers start 200 pixels apart and spread to 400 while both move 50 pixels up.
        // The spread zooms in, so z rises, and the shared motion pans, so y changes.
        Touches(Finger(0, new Vector2(800, 500), TouchPhase.Began), Finger(1, new Vector2(1000, 500), TouchPhase.Began));
        Touches(Finger(0, new Vector2(700, 550), TouchPhase.Moved, new Vector2(-100, 50)), Finger(1, new Vector2(1100, 550), TouchPhase.Moved, new Vector2(100, 50)));
        Assert.NotEqual(before.y, Camera.main.transform.position.y);
        Assert.True(Camera.main.transform.position.z > before.z);
        Touches(Finger(0, new Vector2(700, 550), TouchPhase.Ended), Finger(1, new Vector2(1100, 550), TouchPhase.Ended));
        Touches();

        // Framing and the anterior view, followed by 60 frames for the view animation to finish,
        // keep the part's screen point steady for the taps.
        Press("frameAll");
        Press("showAntView");
        Frames(60);
        var p = Scene.ScreenPointOf("Mus_MH1");
        // The first tap selects the muscle and shows its name.
        Touches(Finger(0, p, TouchPhase.Began));
        Touches(Finger(0, p, TouchPhase.Ended));
        Touches();
        Assert.Equal("Masseter", cam.detailNameText.text);
        // A second tap on the same point acts as a double tap; the extra frames let the isolation
        // finish before the asserts.
        Touches(Finger(0, p, TouchPhase.Began));
        Touches(Finger(0, p, TouchPhase.Ended));
        Touches();
        Frames();
        Assert.True(Get<bool>("itemSolo"));
        Assert.False(Active("Mus_M2"));
    }

    [Fact]
    public void ClickOnAPartSelectsItAndAClickOnNothingDeselects()
    {
        var cam = StartInHead();
        // The click lands on the Mus_MH1 collider, while the selection colour, pale yellow at 0.4
        // alpha, shows on the Mus_M1 model.
        ClickOn("Mus_MH1");
        Assert.Equal(new Color(1f, 0.9f, 0.5f, 0.4f), ColorOf("Mus_M1"));
        Assert.Equal("Masseter", cam.detailNameText.text);
        Assert.True(cam.detailName2Text.activeSelf);
        Assert.Equal("Musculus masseter", cam.detailName2Text.GetComponent<Text>().text);
        Assert.True(cam.detailsPanel.activeSelf);
        Assert.True(Interactable(cam.hideButton));

        // Point (5, 5) hits no part, so the click deselects: the model turns white again and Hide
        // is disabled.
        Scene.LeftClick(5, 5);
        Frames();
        Assert.Equal(Color.white, ColorOf("Mus_M1"));
        Assert.False(Interactable(cam.hideButton));
    }

    [Fact]
    public void ClickOnAPinSelectsItWithItsNames()
    {
        var cam = StartInHead();
        // Pins must be shown before one can be clicked.
        Press("showHidePins");
        ClickOn("Pin_B1");
        // The clicked pin and Pin_BA1 turn white, while another pin, Pin_BA2, stays yellow.
        Assert.Equal(Color.white, ColorOf("Pin_B1"));
        Assert.Equal(Color.white, ColorOf("Pin_BA1"));
        Assert.Equal(Yellow, ColorOf("Pin_BA2"));
        Assert.Equal("PinsSelected", State(Find("Pin_B1")));
        Assert.Equal("Mental foramen", cam.detailNameText.text);
        Assert.Equal("Foramen mentale", cam.detailName2Text.GetComponent<Text>().text);
    }

    [Fact]
    public void DoubleClickIsolatesAndFramesThePart()
    {
        StartInHead();
        float z = Camera.main.transform.position.z;
        // A double click hides the other parts, turns off their colliders, moves the camera
        // closer, recentres it on x = 0 and leaves the related pin visible.
        ClickOn("Mus_MH1", clicks: 2);
        Assert.True(Get<bool>("itemSolo"));
        Assert.False(Active("Mus_M2"));
        Assert.False(Active("Ner_N1"));
        Assert.False(Find("Mus_MH2").GetComponent<Collider>().enabled);
        Assert.True(Find("Mus_MH1").GetComponent<Collider>().enabled);
        Assert.True(Camera.main.transform.position.z > z);
        Assert.Equal(0, Camera.main.transform.position.x, 2);
        Assert.True(Active("Pin_MA1"));
    }

    [Fact]
    public void HideSelectedRemembersThePartAndUnhideAllBringsEverythingBack()
    {
        var cam = StartInHead();
        ClickOn("Mus_MH2");
        Press("hideSelected");
        Assert.False(Active("Mus_M2"));
        Assert.False(Find("Mus_MH2").GetComponent<Collider>().enabled);
        Assert.True(Interactable(cam.unhideAllButton));

        Press("unhideAll");
        Assert.True(Active("Mus_M2"));
        Assert.True(Find("Mus_MH2").GetComponent<Collider>().enabled);

        // Unhide All also ends the isolation a double click started, bringing back the nerves and
        // their colliders.
        ClickOn("Mus_MH1", clicks: 2);
        Press("unhideAll");
        Assert.False(Get<bool>("itemSolo"));
        Assert.True(Active("Ner_N1"));
        Assert.True(Find("Ner_NH1").GetComponent<Collider>().enabled);
    }

    [Fact]
    public void FrameAllFramesEveryVisiblePart()
    {
        var cam = StartInHead();
        var framed = Camera.main.transform.position;
        // After a zoom, a pan and a hide, the framed flag is off.
        Scene.Scroll(0.5f);
        Scene.Drag(1, 900, 500, 1000, 600);
        Press("hideSelected");
        Assert.False(Camera_Script.allFramed);

        Press("frameAll");
        Assert.True(Camera_Script.allFramed);
        // Framing all brings z back to the start-up framing within two decimals and disables the
        // All point-of-view button.
        Assert.Equal(framed.z, Camera.main.transform.position.z, 2);
        Assert.False(Interactable(cam.povButtonAll));
    }

    [Fact]
    public void StandardViewTurnsTheModelOverAboutASecondAndAQuarter()
    {
        var cam = StartInHead();
        var target = Quaternion.Euler(0, 180, 0);
        Press("showPosView");
        // The turn is animated, so one command's frames leave it short of the target; the extra
        // second of Scene.Wait completes it.
        Assert.NotEqual(target, cam.centerObj.transform.rotation);
        Scene.Wait(1);
        Assert.Equal(target, cam.centerObj.transform.rotation);
        Assert.False(Camera_Script.orthoViewAni);
        // The button of the reached view is disabled and the opposite view's button is enabled
        // again.
        Assert.False(Interactable(cam.povPosButton));
        Assert.True(Interactable(cam.povAntButton));
    }

    [Fact]
    public void PointsOfViewComeFromTheSceneAndFrameTheirObject()
    {
        var cam = StartInHead();
        Press("showPovPanel");
        Assert.True(cam.povPanel.activeSelf);
        // The scene has two points of view, so the panel plays its two-row animation and the third
        // button stays hidden.
        Assert.Equal("POVPanelShow2Rows", State(cam.povPanel));
        Assert.Equal("Muscles of facial expression", cam.povButton1Text.text);
        Assert.Equal("Muscles of mastication", cam.povButton2Text.text);
        Assert.False(cam.povButton3.activeSelf);

        float z = Camera.main.transform.position.z;
        // The chosen point of view disables its own button, re-enables the other and moves the
        // camera.
        Click("povButton2");
        Assert.False(Interactable(cam.povButton2));
        Assert.True(Interactable(cam.povButton1));
        Assert.NotEqual(z, Camera.main.transform.position.z);

        Press("hidePovPanel");
        Assert.Equal("POVPanelHide2Rows", State(cam.povPanel));
    }

    [Fact]
    public void FilterGroupsHideAndShowGroupsAndPinsThenClose()
    {
        var cam = StartInHead();
        Click("filterButton");
        Assert.True(cam.filterGroupsContainerPanel.activeSelf);
        // One toggle is built per group, five in all, each labelled with the group name.
        Assert.Equal(5, cam.filterGroupsPanel.transform.childCount);
        Assert.Equal("Muscles", ((Text)Find("Group Muscles Toggle").GetComponentInChildren(typeof(Text))).text);

        // The muscles pins toggle starts on and usable, while the nerves pins toggle starts off
        // and disabled.
        Assert.True(Find("Group Muscles Pins Toggle").GetComponent<Toggle>().isOn && Interactable(Find("Group Muscles Pins Toggle")));
        Assert.False(Find("Group Nerves Pins Toggle").GetComponent<Toggle>().isOn || Interactable(Find("Group Nerves Pins Toggle")));

        Click("Group Nerves Toggle");
        Assert.False(Active("Nerves"));
        // Closing and reopening the filter keeps the nerves group off, so its toggle reopens
        // unchecked.
        Click("Close Filter Button");
        Click("filterButton");
        Assert.False(Find("Group Nerves Toggle").GetComponent<Toggle>().isOn);
        Click("Group Nerves Toggle");
        Assert.True(Active("Nerves"));

        Press("showHidePins");
        // The muscles pins toggle hides only muscle pins; bone pins stay visible.
        Click("Group Muscles Pins Toggle");
        Assert.False(Active("Pin_MA1"));
        Assert.True(Active("Pin_BA1"));
        Click("Group Muscles Pins Toggle");
        Assert.True(Active("Pin_MA1"));

        Click("Close Filter Button");
        Assert.False(cam.filterGroupsContainerPanel.activeSelf);
        // Closing the filter removes every toggle it built.
        Assert.Equal(0, cam.filterGroupsPanel.transform.childCount);
    }

    [Fact]
    public void PinsButtonShowsAndHidesThePins()
    {
        var cam = StartInHead();
        Press("showHidePins");
        Assert.True(Active("Pin_BA1"));
        Assert.True(Active("Pin_MA1"));
        Assert.Equal("Hide Pins", cam.pinsButtonText.text);
        Assert.Equal(Yellow, cam.pinsButton.GetComponent<Image>().color);
        var pin = Find("Pin_BA1").transform;
        // Pin scale is the camera distance divided by 22, clamped to the range 0.0001 to 0.8. For
        // example, a distance of 11 gives a scale of 0.5.
        Assert.Equal(Mathf.Clamp(Vector3.Distance(Camera.main.transform.position, pin.position) / 22, 0.0001f, 0.8f), pin.localScale.x, 3);

        Press("showHidePins");
        Assert.False(Active("Pin_BA1"));
        Assert.Equal("Show Pins", cam.pinsButtonText.text);
        Assert.Equal(Color.white, cam.pinsButton.GetComponent<Image>().color);
    }

    [Fact]
    public void MuscleLayersPeelOffAndComeBackInBothModes()
    {
        var cam = StartInHead();
        // In the default mode, Less peels off the outer layer: Mus_M1 goes while Mus_M3 stays.
        // More then restores it and is disabled again at the top layer.
        Press("musclesLayerLess");
        Assert.False(Active("Mus_M1"));
        Assert.True(Active("Mus_M3"));
        Assert.True(Interactable(cam.musclesLayerMoreButton));
        Press("musclesLayerMore");
        Assert.True(Active("Mus_M1"));
        Assert.False(Interactable(cam.musclesLayerMoreButton));

        // In Single Layer mode only the current layer shows: first Mus_M1 without Mus_M3, then
        // after Less Mus_M3 alone, without Mus_M1 or Mus_M5.
        Press("musclesLayersModeSwitch");
        Assert.Equal("Single Layer", cam.musclesLayersModeButtonText.text);
        Assert.True(Active("Mus_M1"));
        Assert.False(Active("Mus_M3"));
        Press("musclesLayerLess");
        Assert.False(Active("Mus_M1"));
        Assert.True(Active("Mus_M3"));
        Assert.False(Active("Mus_M5"));

        // Muscles shown again while a bone is framed: Less is on, though no muscle is active.
        var fresh = StartInHead();
        Click("filterButton");
        Click("Group Muscles Toggle");
        // The bone is double-clicked while the muscles group is hidden, and the muscles are then
        // switched back on.
        ClickOn("Bon_BH1", clicks: 2);
        Click("Group Muscles Toggle");
        Assert.True(Interactable(fresh.musclesLayerLessButton));
        // One step of Less is enough to disable it again.
        Press("musclesLayerLess");
        Assert.False(Interactable(fresh.musclesLayerLessButton));
    }

    [Fact]
    public void MusclesDetailsPanelOpensAndClosesInAThirdOfASecond()
    {
        var cam = StartInHead();
        ClickOn("Mus_MH1");
        var panel = cam.detailsPanel.GetComponent<RectTransform>();
        Assert.Equal(60, panel.rect.height, 1);
        // Scene.Press and Host.Frames are used directly, not App.Press, so the test controls the
        // exact frame count of the panel animation.
        Scene.Press("showHideMusclesDetailsPanel");
        Host.Frames(5);
        // After 5 frames the height is between 60 and 300; after 12 frames it has reached 300.
        Assert.True(panel.rect.height > 60 && panel.rect.height < 300);
        Host.Frames(7);
        Assert.Equal(300, panel.rect.height, 1);
        Assert.Equal("Less", cam.expandDetailsButtonText.text);
        Assert.Equal("FreccettaClose", Sprite(cam.expandDetailsButton));

        Scene.Press("showHideMusclesDetailsPanel");
        Host.Frames(12);
        Assert.Equal(60, panel.rect.height, 1);
        Assert.Equal("More", cam.expandDetailsButtonText.text);
    }

    [Fact]
    public void GalleryShowsTheFirstImageWithItsSecondaryLabelAndCloses()
    {
        var cam = StartInHead();
        // The secondary language is set before the selection, so the gallery label comes out in
        // French.
        Press("changeLanguageSecondaryLoading", "French");
        ClickOn("Mus_MH1");
        Assert.True(cam.detailsNameGalleryButton.activeSelf);
        Press("showGallery", "name");
        Assert.True(cam.galleryCanvas.activeSelf);
        Assert.False(cam.menu3D.activeSelf);
        Assert.Equal("gallery_img_1", cam.detailGalleryImg.GetComponent<RawImage>().texture.name);
        Assert.Equal("Masséter, vue latérale", cam.detailGalleryImgLabel.text);

        Press("closeGalleryImg");
        Assert.False(cam.galleryCanvas.activeSelf);
        Assert.True(cam.menu3D.activeSelf);
        // Closing the gallery also drops the image texture.
        Assert.Null(cam.detailGalleryImg.GetComponent<RawImage>().texture);
    }

    [Fact]
    public void HideInterfacePlaysTheSidePanelsAnimations()
    {
        Start();
        // Each press flips the side panels and the button between their hide and show animations.
        Press("showHideInterface");
        Assert.Equal("LeftButtonsHide", State(Find("Left Background Panel")));
        Assert.Equal("RightButtonsHide", State(Find("Right Background Panel")));
        Assert.Equal("HideInterfaceButtonRotationAntiorario", State(Find("Hide Interface Button")));
        Press("showHideInterface");
        Assert.Equal("LeftButtonsShow", State(Find("Left Background Panel")));
        Assert.Equal("HideInterfaceButtonRotationOrario", State(Find("Hide Interface Button")));
    }

    [Fact]
    public void LanguagesChangeLabelsAndNamesAndLastToTheNextStart()
    {
        // Both starts share one prefs folder, so the second start shows whether the language
        // choice was kept.
        string prefs = NewPrefs();
        var cam = Start(prefs);
        Open("Head Muscles");
        Press("showLanguage");
        Assert.Equal("FadeIn", State(cam.languagePanel));
        Press("changeLanguageMainLoading", "Italian");
        Press("changeLanguageSecondaryLoading", "French");
        Assert.Equal("Regioni", cam.regionsTitleText.text);
        Assert.Equal("Mostra pin", cam.pinsButtonText.text);
        Assert.Equal("Sistema Muscolare", cam.infoAppNameText.text);
        // The chosen flags show at full alpha and the others are dimmed to 0.35.
        Assert.Equal(1f, cam.italianFlagMainLanguageButton.GetComponent<Image>().color.a);
        Assert.Equal(0.35f, cam.englishFlagMainLanguageButton.GetComponent<Image>().color.a);
        Assert.Equal(1f, cam.frenchFlagSecondaryLanguageButton.GetComponent<Image>().color.a);
        Assert.Equal(0.35f, cam.latinFlagSecondaryLanguageButton.GetComponent<Image>().color.a);
        Press("closeLanguage");
        Assert.Equal("FadeOut", State(cam.languagePanel));
        ClickOn("Mus_MH1");
        Assert.Equal("Massetere", cam.detailNameText.text);
        Assert.Equal("Masséter", cam.detailName2Text.GetComponent<Text>().text);

        // A restart with the same prefs comes back in Italian, scene buttons included, and with
        // French still the secondary language.
        cam = Start(prefs);
        Assert.Equal("Regioni", cam.regionsTitleText.text);
        Assert.Equal(new[] { "Cranio", "Muscoli della testa" }, SceneButtons());
        Assert.Equal(1f, cam.frenchFlagSecondaryLanguageButton.GetComponent<Image>().color.a);
    }

    [Fact]
    public void HelpFadesInIsRememberedAndOpensTheTutorial()
    {
        var cam = Start();
        Press("showHelp");
        Assert.True(cam.helpPanel.activeSelf);
        Assert.Equal("FadeIn", State(cam.helpPanel));
        // Opening help stores a pref and stops the help button animation at its start pose with
        // speed 0.
        Assert.Equal(1, PlayerPrefs.GetInt("helpButtonPressedPref"));
        Assert.Equal("StartPosition", State(cam.helpButton));
        Assert.Equal(0, cam.helpButton.GetComponent<Animator>().speed);
        Press("closeHelp");
        Assert.Equal("FadeOut", State(cam.helpPanel));
        Press("linkVideoTutorial");
        // Printed searches Host's output for the URL that the app asked to open.
        Assert.True(Printed("OpenURL: http://www.product-site.example/tutorials/muscles-tutorial.php#Muscles-Video"));
    }

    [Fact]
    public void ShareOpensMailAndShareUrls()
    {
        var cam = Start();
        Press("showShare");
        Assert.True(cam.sharePanel.activeSelf);
        // While the share panel is open, 3D interaction is off; closing the panel turns it back
        // on.
        Assert.False(Camera_Script.interactivity3d);
        Press("shareEmail");
        Assert.True(Printed("OpenURL: mailto:?subject=Muscular%20System%20-%203D%20Atlas%20of%20Anatomy&body=Take%20a%20look%20at%20this%203D%20anatomy%20app%3A%20www.product-site.example"));
        Press("shareRateThisApp");
        Assert.True(Printed("OpenURL: market://details?id=com.norlarel.MuscularSystem"));
        Press("shareWebsiteOnFacebook");
        Assert.True(Printed("OpenURL: https://www.facebook.com/sharer/sharer.php?u=www.product-site.example"));
        Press("shareWebsiteOnTwitter");
        Assert.True(Printed("OpenURL: http://twitter.com/home?status=www.product-site.example"));
        Press("closeShare");
        Assert.Equal("FadeOut", State(cam.sharePanel));
        Assert.True(Camera_Script.interactivity3d);
    }

    [Fact]
    public void InfoShowsTheAppAndOpensItsPages()
    {
        var cam = Start();
        Press("showInfo");
        Assert.True(cam.infoPanel.activeSelf);
        Assert.Equal("Muscular System", cam.infoAppNameText.text);
        Press("openWebsite");
        Press("openFacebookPage");
        Press("openYoutubeChannel");
        Assert.True(Printed("OpenURL: http://www.anatomy-atlas.example/"));
        Assert.True(Printed("OpenURL: http://www.facebook.com/pages/Example-Page/000000000000000"));
        Assert.True(Printed("OpenURL: http://www.youtube.com/channel/YOUR_CHANNEL_ID"));
        Press("closeInfo");
        Assert.Equal("FadeOut", State(cam.infoPanel));
    }

    [Fact]
    public void SettingsChangeTheBackgroundAndKeepIt()
    {
        string prefs = NewPrefs();
        var cam = Start(prefs);
        Press("showSettings");
        Assert.True(cam.settingsPanel.activeSelf);
        Press("chooseBackgroundColor", 2);
        Assert.Equal(new Color(0, 0, 0), Camera.main.backgroundColor);
        Assert.Equal("Color_Black_ON", Sprite(cam.backgroundColor2Button));
        Assert.Equal("Color_Grey", Sprite(cam.backgroundColor1Button));
        Assert.Equal("BordoSfuma_Nero_SX", Sprite(Find("Left Background Panel")));
        Press("closeSettings");
        Assert.Equal("FadeOut", State(cam.settingsPanel));

        Start(prefs);
        Assert.Equal(new Color(0, 0, 0), Camera.main.backgroundColor);
    }

    [Fact]
    public void StoreListsTheOtherAppsAndOpensTheirPages()
    {
        var cam = Start();
        Press("showStore");
        var panels = cam.storeContentPanel.transform;
        // The store builds four entries; the first is checked for its name, version label and
        // image.
        Assert.Equal(4, panels.childCount);
        var first = panels.GetChild(0).GetChild(0);
        var texts = first.GetComponentsInChildren(typeof(Text)).Cast<Text>().Select(t => t.text).ToArray();
        Assert.Contains("Skeletal System", texts);
        Assert.Contains("Full", texts);
        Assert.Equal("Store_Img_1", Sprite(first));
        // The entry's onClick is invoked directly, the same as a tap on it.
        first.GetComponent<Button>().onClick.Invoke();
        Assert.True(Printed("OpenURL: market://details?id=com.norlarel.SkeletalSystem"));
        Press("closeStore");
        Assert.Equal("FadeOut", State(cam.storePanel));

        // The banner handler takes an index; 5 opens that app's store page.
        Press("bannerZaldenix", 5);
        Assert.True(Printed("OpenURL: market://details?id=com.example.Brain"));
    }

    [Fact]
    public void CatfishBannerComesAtTheCountsOfALiteBuild()
    {
        var cam = Start();
        // The private version field is forced to Lite, because the banner counting is checked for
        // a Lite build.
        Set("appVersionType", "Lite");
        // The first three calls show nothing; the fourth opens the banner and turns off 3D
        // interaction.
        for (int i = 1; i <= 3; i++) Press("showCatfishBanner");
        Assert.False(cam.bannerCatfishPanel.activeSelf);
        Press("showCatfishBanner");
        Assert.True(cam.bannerCatfishPanel.activeSelf);
        Assert.Equal("FadeIn", State(cam.bannerCatfishPanel));
        Assert.False(Camera_Script.interactivity3d);

        Press("closeCatfishBanner");
        Assert.Equal("FadeOut", State(cam.bannerCatfishPanel));
        Assert.True(Camera_Script.interactivity3d);
        // After the fourth, the counter jumps to 15; the next banner comes at 28.
        for (int i = 15; i < 28; i++) Press("showCatfishBanner");
        Assert.True(Camera_Script.interactivity3d);
        Press("showCatfishBanner");
        Assert.False(Camera_Script.interactivity3d);
    }

    [Fact]
    public void PauseStopsFrameWorkAndRotation()
    {
        var cam = StartInHead();
        // While paused, neither a drag nor the posterior view animation moves the model, even
        // after 60 frames.
        Host.Pause(true);
        Scene.Drag(0, 900, 500, 1000, 500);
        Assert.Equal(Quaternion.identity, cam.centerObj.transform.rotation);
        Press("showPosView");
        Frames(60);
        Assert.Equal(Quaternion.identity, cam.centerObj.transform.rotation);

        // After resuming, the view command issued during the pause still completes the 180-degree
        // turn, and drags turn the model again.
        Host.Pause(false);
        Frames(60);
        Assert.Equal(Quaternion.Euler(0, 180, 0), cam.centerObj.transform.rotation);
        Scene.Drag(0, 900, 500, 1000, 600);
        Assert.NotEqual(Quaternion.Euler(0, 180, 0), cam.centerObj.transform.rotation);
    }

    [Fact]
    public void WindowSizeChangeRecalculatesTheUiScaleOnce()
    {
        Start();
        // After the resize the new width and height are recorded, windowed mode stays on, and
        // screenSmallerSide still reads 1080.
        Scene.Resize(1280, 720);
        Assert.Equal(1280, Get<int>("lastScreenWidth"));
        Assert.Equal(720, Get<int>("lastScreenHeight"));
        Assert.False(Screen.fullScreen);
        Assert.Equal(1080f, Get<float>("screenSmallerSide"));
    }
}
