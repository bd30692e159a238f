/*
 * Drives the anatomy viewer's camera-side setup and its muscle-layer control. Awake and Start run
 * once at launch; Start restores saved preferences, opens the database, sets colours and measures
 * the screen before calling CalculateUiScale. musclesLayerMore steps through muscle layers by
 * matching (muscle id, layer) rows against the numbers in the visible models' names, and toggles
 * each model's hidden "Mus_MH" counterpart collider with it. It shares currentMusclesLayer, the
 * singleLayerMore/singleLayerLess flags and the layer buttons with the matching "less" step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Mono.Data.Sqlite;
using System.Collections;

public partial class Camera_Script : MonoBehaviour
{
    /// <summary>
    /// Shows layer currentMusclesLayer+1, then advances. In "singleLayer" mode, matched muscles on
    /// any other layer are hidden, so only one layer shows. In "multiLayers" mode nothing is
    /// hidden, so layers pile up. Example: current 2 shows layer-3 muscles and leaves current at 3.
    /// </summary>
    public virtual void musclesLayerMore(){

        deselectAll();
        int muscleId;
        int musclesLayer;
        string modelName;
        int finalMusNr;
        if (musclesLayersMode == "singleLayer"){
            // After a "less" step, the counter trails by one, so it is moved up first to keep the
            // step landing on the next layer.
            if (singleLayerLess){
                currentMusclesLayer++;
            }
            singleLayerMore = true;
            singleLayerLess = false;
            musclesLayerLessButton.GetComponent<Button>().interactable = true;
            muscleLayerFound =  false;
            foreach (ArrayList layerRow in musclesLayersArrayList){
                muscleId = (int)layerRow[0];
                musclesLayer = (int)layerRow[1];
                for(int i = 0; i < musclesModelsVisibleArray.Length ; i++){
                    modelName = musclesModelsVisibleArray[i].name;
                    // The characters from index 5 on must be the muscle number; a name whose tail
                    // is not an integer makes int.Parse throw.
                    finalMusNr = int.Parse(modelName.Substring(5,modelName.Length-5));
                    if (finalMusNr == muscleId){
                        if (musclesLayer == currentMusclesLayer+1){
                            muscleLayerFound =  true;
                            musclesModelsVisibleArray[i].SetActive(true);
                            for(int k = 0; k < musclesModelsHiddenArray.Length ; k++){
                                // Enabling the hidden counterpart's collider keeps it pickable
                                // only while its visible model is shown.
                                if (musclesModelsHiddenArray[k].name == ("Mus_MH"+finalMusNr)){
                                    musclesModelsHiddenArray[k].GetComponent<Collider>().enabled = true;
                                }
                            }
                        }else{
                            musclesModelsVisibleArray[i].SetActive(false);
                            for(int k = 0; k < musclesModelsHiddenArray.Length ; k++){
                                if (musclesModelsHiddenArray[k].name == ("Mus_MH"+finalMusNr)){
                                    musclesModelsHiddenArray[k].GetComponent<Collider>().enabled = false;
                                }
                            }
                        }
                    }
                }
            }
            currentMusclesLayer++;
            // A layer number with no muscles is skipped by stepping again at once, so each press
            // shows a layer that has content.
            if (muscleLayerFound == false){
                musclesLayerMore();
            }
            if (currentMusclesLayer == maxMusclesLayer){
                musclesLayerMoreButton.GetComponent<Button>().interactable = false;
                // At the top layer, the counter is pulled back to max-1, so a later "less" step
                // starts from the last real layer.
                currentMusclesLayer = maxMusclesLayer -1;
                singleLayerMore = false;
                unhideAllButton.GetComponent<Button>().interactable = false;
                unhideAllButtonText.GetComponent<Button>().interactable = false;
            }
        }else if (musclesLayersMode == "multiLayers"){
            musclesLayerLessButton.GetComponent<Button>().interactable = true;
            muscleLayerFound =  false;
            foreach (ArrayList layerRow in musclesLayersArrayList){
                muscleId = (int)layerRow[0];
                musclesLayer = (int)layerRow[1];
                for(int i = 0; i < musclesModelsVisibleArray.Length ; i++){
                    modelName = musclesModelsVisibleArray[i].name;
                    finalMusNr = int.Parse(modelName.Substring(5,modelName.Length-5));
                    // No else branch, so muscles already shown on lower layers stay active.
                    if (finalMusNr == muscleId && musclesLayer == currentMusclesLayer+1){
                        muscleLayerFound =  true;
                        musclesModelsVisibleArray[i].SetActive(true);
                        for(int k = 0; k < musclesModelsHiddenArray.Length ; k++){
                            if (musclesModelsHiddenArray[k].name == ("Mus_MH"+finalMusNr)){
                                musclesModelsHiddenArray[k].GetComponent<Collider>().enabled = true;
                            }
                        }
                    }
                }
            }
            currentMusclesLayer++;
            if (muscleLayerFound == false){
                musclesLayerMore();
            }
            if (currentMusclesLayer == maxMusclesLayer){
                musclesLayerMoreButton.GetComponent<Button>().interactable = false;
                unhideAllButton.GetComponent<Button>().interactable = false;
                unhideAllButtonText.GetComponent<Button>().interactable = false;
            }
        }
        // Records where this step ended for later layer steps.
        lastMusclesLayer = currentMusclesLayer;
    }

    public virtual void Awake(){
        // Desktop only: switches to full screen at the monitor's current resolution and stores it
        // in dispalyResolution, which CalculateUiScale reads on non-touch devices.
        if (isTouchDevice == false){
            dispalyResolution = Screen.currentResolution;
            Screen.SetResolution(dispalyResolution.width, dispalyResolution.height, true);
            fullScreenMode = false;
        }
        // Orientation is inferred only from aspect: wider than tall counts as landscape.
        lastDeviceOrientation = Screen.width > Screen.height ? DeviceOrientation.LandscapeLeft : DeviceOrientation.Portrait;
    }

    public virtual void Start(){
        
        if (SystemInfo.supportsImageEffects == false){Debug.Log("Image effects not supported");}
        if (SystemInfo.supportsRenderTextures == false){Debug.Log("Render textures not supported");}

        // Fixed value; the low-memory antialiasing check below depends on it.
        osType = "android";

        // Scales the drag threshold with the canvas, e.g. a scale factor of 2 gives 100 pixels
        // before a touch counts as a drag.
        EventSystem.pixelDragThreshold = (int)(50*menuSystemsCanvas.scaleFactor);

        if (PlayerPrefs.HasKey("backgroundColorPref")){
            backgroundColor = PlayerPrefs.GetInt("backgroundColorPref");
            chooseBackgroundColor(backgroundColor);
        }else{
            chooseBackgroundColor(1);
        }

        if (PlayerPrefs.HasKey("langPref")){
            lang = PlayerPrefs.GetString("langPref");
            changeLanguageMain(lang);
        }else{
            // With no saved choice, the platform's language name is passed on as the language
            // string.
            lang = Application.systemLanguage.ToString();
            changeLanguageMain(lang);
        }
        Debug.Log("lang: " + Application.systemLanguage);

        if (PlayerPrefs.HasKey("lang2Pref")){
            lang2 = PlayerPrefs.GetString("lang2Pref");
            changeLanguageSecondary(lang2);
        }else{
            lang2 = "Latin";
            changeLanguageSecondary(lang2);
        }

        if (PlayerPrefs.HasKey("helpButtonPressedPref")){
            helpButtonPressed = PlayerPrefs.GetInt("helpButtonPressedPref");
        }else{
            helpButtonPressed = 0;
        }

        db = new dbAccess();
        // The database is opened here, before any menus are shown.
        db.OpenDB(DatabaseName);

        Debug.Log("SystemInfo.systemMemorySize:"+SystemInfo.systemMemorySize);
        Debug.Log("SystemInfo.graphicsMemorySize:"+SystemInfo.graphicsMemorySize);
        // Antialiasing is turned off when system memory is below deviceMemoryLimit.
        if (osType == "android" && SystemInfo.systemMemorySize < deviceMemoryLimit){
            QualitySettings.antiAliasing = 0;
        }
        showMenuSystems();
        hideMenu3D();
        galleryCanvas.SetActive(false);
        loadingCanvas.SetActive(false);
        buttonCloseMenuSystems.SetActive(false);

        selectedBonesColor = new Color(1f, 0.9f, 0.5f, 0.4f);
        selectedMusclesColor = new Color(1f, 0.9f, 0.5f, 0.4f);
        selectedNervesColor = new Color(1f, 0.96f, 0.6f, 1f);
        selectedVeinsColor = new Color(0.44f, 0.64f, 1f, 1f);
        selectedArteriesColor = new Color(1f, 0.25f, 0.25f, 1f);
        unselectedBonesColor = new Color(1f, 1f, 1f, 1f);
        unselectedMusclesColor = new Color(1f, 1f, 1f, 1f);
        unselectedNervesColor = new Color(0.81f, 0.76f, 0.29f, 1f);
        unselectedVeinsColor = new Color(0.13f, 0.29f, 0.7f, 1f);
        unselectedArteriesColor = new Color(0.62f, 0f, 0f, 1f);
        selectedPinColor = new Color(1f, 1f, 1f);
        pinsBonesColor = new Color(1f, 0.93f, 0.15f);
        pinsMusclesColor = new Color(1f, 0.93f, 0.15f);
        pinsNervesColor = new Color(1f, 0.93f, 0.15f);
        pinsVeinsColor = new Color(1f, 0.93f, 0.15f);
        pinsArteriesColor = new Color(1f, 0.93f, 0.15f);

        screenDpi = Screen.dpi;
        // Screen.dpi reports 0 when unknown; 96 keeps the divisions below from dividing by zero.
        if (Screen.dpi == 0){
            screenDpi = 96;
        }
        // Screen size in inches, e.g. 1080 px at 480 dpi is 2.25.
        deviceScreenWidth = Screen.width/screenDpi;
        deviceScreenHeight = Screen.height/screenDpi;
        screenRes = Screen.width*Screen.height;
        if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
            isTouchDevice = true;
            // Diagonal in inches: 1080x1920 at 480 dpi gives sqrt(2.25² + 4²) ≈ 4.59.
            deviceSize = Mathf.Sqrt(Mathf.Pow((Screen.width/screenDpi), 2)+Mathf.Pow((Screen.height/screenDpi), 2));
        }else{
            isTouchDevice = false;
        }
        if(isTouchDevice == false){
            // Non-touch builds show mouse pictures in the help panel instead of the gesture
            // images.
            helpOneFingerImage.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Mouse_Rotation", typeof(Sprite)) as Sprite;
            helpTwoFingersMoveImage.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Mouse_Pan", typeof(Sprite)) as Sprite;
            helpTwoFingersZoomImage.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Mouse_Zoom", typeof(Sprite)) as Sprite;
            helpSingleTapImage.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Mouse_Tap", typeof(Sprite)) as Sprite;
            helpDoubleTapModelImage.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Mouse_TapDouble", typeof(Sprite)) as Sprite;
            helpDoubleTapPinImage.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Mouse_TapDouble", typeof(Sprite)) as Sprite;
        }
        lastScreenWidth = Screen.width;
        lastScreenHeight = Screen.height;
        // Puts the camera on the z axis at the configured distance.
        Camera.main.transform.position = new Vector3 (0,0,cameraPosZ);

        CalculateUiScale();
    }

    /// <summary>
    /// Sets screenSmallerSide in pixels and deviceSmallerSide. On touch devices deviceSmallerSide
    /// is in inches, e.g. 1080 px at 480 dpi gives 2.25. On other platforms it stays in pixels.
    /// </summary>
    public virtual void CalculateUiScale()
    {

        if (isTouchDevice)
        {
            if (Screen.width > Screen.height){screenSmallerSide = (Screen.height)*1f;
            }else{screenSmallerSide = (Screen.width)*1f;}
            if (Screen.dpi > 0){
                deviceSmallerSide = screenSmallerSide / (Screen.dpi * 1f);
            }else{
                // Uses 72 dpi when the device reports none, e.g. 1080 px gives 15.
                deviceSmallerSide = screenSmallerSide / 72f;
            }

        }else{
            // Relies on dispalyResolution having been stored in Awake.
            screenSmallerSide = (dispalyResolution.height)*1f;
            deviceSmallerSide = screenSmallerSide;
        }
    }

    /// <summary>
    /// Unity passes true when the app is paused and false when it resumes; other code can read
    /// suspended.
    /// </summary>
    public virtual void OnApplicationPause(bool pauseStatus){
        suspended = pauseStatus;
    }

}
