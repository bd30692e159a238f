/*
 * Runs the app's language, layer, filter, click, scene, gallery and store rules as xUnit tests,
 * using the helpers imported statically from App. Each test begins from Start or StartInHead and
 * drives the app by handler and object names through Press, Click and ClickOn. It then asserts on
 * fields of the returned Camera_Script and on scene objects found by name.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static App;

// The rules that the jobs rest on: their branches, ends and empty cases.
public class RuleTests
{
    /// <summary>
    /// Gives null while the secondary name object is inactive, so a hidden name is told apart from
    /// stale text left in it.
    /// </summary>
    static string SecondName(Camera_Script cam) => cam.detailName2Text.activeSelf ? cam.detailName2Text.GetComponent<Text>().text : null;

    [Fact]
    public void EachLanguageReadsItsOwnColumnAndAnyOtherFallsBackToEnglish()
    {
        var db = new dbAccess();
        db.OpenDB("MuscularSystem.sqlite");
        // The first ten entries of this row are the masseter's names in the same order as the
        // names array, so masseter[i] is the expected main name for codes[i].
        var masseter = (ArrayList)db.detailsReadDB("models_muscles", 1)[0];
        db.CloseDB();
        var cam = StartInHead();
        string[] names = { "English", "Italian", "French", "German", "Japanese", "Korean", "Chinese", "Russian", "Spanish", "Portuguese" };
        string[] codes = { "en", "it", "fr", "de", "jp", "ko", "zh", "ru", "es", "pt" };
        for (int i = 0; i < names.Length; i++)
        {
            Press("changeLanguageMainLoading", names[i]);
            // Latin is reset on every pass, so the secondary name stays "Musculus masseter"
            // whatever the main language is.
            Press("changeLanguageSecondaryLoading", "Latin");
            Assert.Equal(codes[i], Get<string>("languageMain"));
            ClickOn("Mus_MH1");
            Assert.Equal(masseter[i], cam.detailNameText.text);
            Assert.Equal("Musculus masseter", SecondName(cam));
        }
        // This second name for Chinese maps to the same code, zh, as "Chinese".
        Press("changeLanguageMainLoading", "ChineseSimplified");
        Assert.Equal("zh", Get<string>("languageMain"));
        // An unknown name falls back to English for both slots, which leaves main and secondary
        // the same.
        Press("changeLanguageMainLoading", "Klingon");
        Press("changeLanguageSecondaryLoading", "Klingon");
        Assert.Equal("en", Get<string>("languageMain"));
        Assert.Equal("en", Get<string>("languageSecondary"));
        // The English label shows the interface is redrawn for the fallback, not only the stored
        // code.
        Assert.Equal("Regions", cam.regionsTitleText.text);
        ClickOn("Mus_MH1");
        Assert.Equal("Masseter", cam.detailNameText.text);
        // The same language twice shows one name, and no secondary flag is lit.
        Assert.Null(SecondName(cam));
        Assert.Equal(0.35f, cam.englishFlagSecondaryLanguageButton.GetComponent<Image>().color.a);
    }

    [Fact]
    public void MainLanguageLabelsFollowInJapanese()
    {
        var cam = Start();
        Press("changeLanguageMainLoading", "Japanese");
        Assert.Equal("部位", cam.regionsTitleText.text);
        Assert.Equal("ピンを表示", cam.pinsButtonText.text);
        Assert.Equal("筋肉系", cam.infoAppNameText.text);
        // The Japanese button reads in its own script, while the English button keeps its English
        // name.
        Assert.Equal("日本語", cam.japaneseFlagMainLanguageButtonText.text);
        Assert.Equal("English", cam.englishFlagMainLanguageButtonText.text);
        // Start runs as android: the Japanese font is the Android one.
        Assert.Same(cam.fontJapaneseAndroid, cam.regionsTitleText.font);
        Assert.Same(cam.fontJapaneseAndroid, cam.detailNameText.font);
        Press("showMenuSystems");
        // Scene panel titles follow the main language as well.
        Assert.Equal("頭部の筋肉", ((Text)Find("Scene Panel 1").GetComponentInChildren(typeof(Text))).text);
    }

    [Fact]
    public void MuscleLayersStopAtBothEndsInBothModes()
    {
        var cam = StartInHead();
        Press("musclesLayerLess");
        Press("musclesLayerLess");
        // Two Less presses leave only the deepest layer, Mus_M5, visible.
        Assert.Equal(new[] { false, false, false, false, true }, Enumerable.Range(1, 5).Select(i => Active("Mus_M" + i)));
        Assert.True(Interactable(cam.musclesLayerLessButton));
        // In multi-layer mode the deepest layer can be peeled off too; then Less is disabled.
        Press("musclesLayerLess");
        Assert.DoesNotContain(Enumerable.Range(1, 5), i => Active("Mus_M" + i));
        Assert.False(Interactable(cam.musclesLayerLessButton));
        // Presses do not match single models: from nothing visible, three More presses bring back
        // all five.
        for (int i = 0; i < 3; i++) Press("musclesLayerMore");
        Assert.True(Enumerable.Range(1, 5).All(i => Active("Mus_M" + i)));
        Assert.False(Interactable(cam.musclesLayerMoreButton));
        Assert.True(Interactable(cam.musclesLayerLessButton));

        // In single-layer mode the bottom is layer 1, which shows Mus_M5. Less is already disabled
        // there, unlike in multi-layer mode.
        Press("musclesLayersModeSwitch");
        Press("musclesLayerLess");
        Press("musclesLayerLess");
        Assert.Equal(new[] { false, false, false, false, true }, Enumerable.Range(1, 5).Select(i => Active("Mus_M" + i)));
        Assert.False(Interactable(cam.musclesLayerLessButton));
        Assert.Equal(1, Get<int>("currentMusclesLayer"));
        // Layer 2 shows Mus_M3 and Mus_M4 and layer 3 shows Mus_M1 and Mus_M2, so three presses
        // cover the five models.
        Press("musclesLayerMore");
        Assert.Equal(new[] { false, false, true, true, false }, Enumerable.Range(1, 5).Select(i => Active("Mus_M" + i)));
        Press("musclesLayerMore");
        Assert.Equal(new[] { true, true, false, false, false }, Enumerable.Range(1, 5).Select(i => Active("Mus_M" + i)));
        Assert.False(Interactable(cam.musclesLayerMoreButton));

        // Switching back shows all five again, and the button label names the mode it returned to.
        Press("musclesLayersModeSwitch");
        Assert.Equal("Multiple Layers", cam.musclesLayersModeButtonText.text);
        Assert.True(Enumerable.Range(1, 5).All(i => Active("Mus_M" + i)));
    }

    [Fact]
    public void TheLastVisibleGroupIsLocked()
    {
        StartInHead();
        Click("filterButton");
        // Bones, Muscles and Nerves are hidden one by one. Arteries stays unlocked while Veins is
        // still on.
        foreach (var group in new[] { "Bones", "Muscles", "Nerves" })
        {
            Click("Group " + group + " Toggle");
            Assert.True(Interactable(Find("Group Arteries Toggle")));
        }
        // With Veins off, Arteries is the only group on, so its toggle is disabled and the group
        // stays visible.
        Click("Group Veins Toggle");
        Assert.False(Interactable(Find("Group Arteries Toggle")));
        Assert.True(Active("Arteries"));
        // Reopened, the rows keep that state and the lock stays on the group that is on.
        Click("Close Filter Button");
        Click("filterButton");
        Assert.False(Find("Group Veins Toggle").GetComponent<Toggle>().isOn);
        Assert.False(Interactable(Find("Group Arteries Toggle")));
        Click("Group Veins Toggle");
        Assert.True(Interactable(Find("Group Arteries Toggle")));
    }

    [Fact]
    public void ClicksFurtherApartThanTheTapDelayDoNotFrame()
    {
        StartInHead();
        var p = Scene.ScreenPointOf("Mus_MH1");
        Scene.LeftClick(p.x, p.y);
        // A 0.45 s gap counts as two single clicks. Nothing goes solo, and the neighbouring layer
        // Mus_M2 stays visible.
        Scene.Wait(0.45f);
        Scene.LeftClick(p.x, p.y);
        Frames();
        Assert.False(Get<bool>("itemSolo"));
        Assert.True(Active("Mus_M2"));
    }

    [Fact]
    public void TheSameSceneTwiceOnlyReopensTheMenuAndAnotherReplacesTheRegion()
    {
        var cam = StartInHead();
        var region = Find("Head Muscles");
        Press("showMenuSystems");
        // Picking the scene that is already open shows no loading canvas after one frame and keeps
        // the same region object. It brings back menu3D and centerObj.
        Scene.Click("Scene Panel 1");
        Host.Frame();
        Assert.False(cam.loadingCanvas.activeSelf);
        Frames();
        Assert.Same(region, Find("Head Muscles"));
        Assert.True(cam.menu3D.activeSelf);
        Assert.True(cam.centerObj.activeSelf);

        Press("showMenuSystems");
        // Another scene removes the old region and puts the new one under ParentObj. Exactly one
        // object then carries the models_nerves_visible tag.
        Open("Skull");
        Assert.Null(Find("Head Muscles"));
        Assert.Equal(Find("ParentObj").transform, Find("Skull").transform.parent);
        Assert.Single(GameObject.FindGameObjectsWithTag("models_nerves_visible"));
    }

    [Fact]
    public void ASceneWithoutPointsOfViewShowsOneRow()
    {
        var cam = Start();
        // Region 2's Trunk Muscles has no points of view. The All and first buttons stay hidden,
        // and the panel uses its one-row show and hide states.
        Press("chooseRegion", 2);
        Open("Trunk Muscles");
        Press("showPovPanel");
        Assert.False(cam.povButtonAll.activeSelf);
        Assert.False(cam.povButton1.activeSelf);
        Assert.Equal("POVPanelShow1Row", State(cam.povPanel));
        Press("hidePovPanel");
        Assert.Equal("POVPanelHide1Row", State(cam.povPanel));
    }

    [Fact]
    public void AMissingGalleryImageIsLoggedAndAPinHasItsOwnGallery()
    {
        var cam = StartInHead();
        ClickOn("Bon_BH1");
        // Bon_BH1's image file is missing: the error is printed, but the caption is still filled
        // in.
        Press("showGallery", "name");
        Assert.True(Printed("Error: Image not found"));
        Assert.Equal("Frontal bone, anterior view", cam.detailGalleryImgLabel.text);
        Press("closeGalleryImg");

        Press("showHidePins");
        // Pin_B1 has its own gallery image, while Pin_B2 has none, so the gallery button is hidden
        // for it.
        ClickOn("Pin_B1");
        Assert.True(cam.detailsNameGalleryButton.activeSelf);
        Press("showGallery", "name");
        Assert.Equal("gallery_pin_img_1", cam.detailGalleryImg.GetComponent<RawImage>().texture.name);
        Press("closeGalleryImg");
        ClickOn("Pin_B2");
        Assert.False(cam.detailsNameGalleryButton.activeSelf);
    }

    [Fact]
    public void ALiteBuildOffersThisAppsFullVersionInTheStore()
    {
        var cam = Start();
        // Lite is set after start-up. The store then lists five entries, one of them this app,
        // with a single "Free" label.
        Set("appVersionType", "Lite");
        Press("showStore");
        var titles = cam.storeContentPanel.GetComponentsInChildren(typeof(Text)).Cast<Text>().Select(t => t.text).ToArray();
        Assert.Equal(5, cam.storeContentPanel.transform.childCount);
        Assert.Contains("Muscular System", titles);
        Assert.Equal(1, titles.Count(t => t == "Free"));
    }
}
