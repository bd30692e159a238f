/*
 * Declares the state of a Unity MonoBehaviour for a 3D anatomy viewer. That state covers app and
 * per-language names, camera and touch or mouse navigation values, model and pin selection data,
 * and references to the UI panels, texts and buttons used by the scene. Public fields are assigned
 * in the Unity Inspector. Private fields start at the shown literals or at their type's default.
 * Static fields belong to the type and are shared by every script. The only behaviour is in three
 * small methods that switch a menu GameObject's active state; just showMenu3D also updates the two
 * menu visibility flags.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using System;
using UnityEngine.UI;
using Array = UnityScript.Lang.Array;

[Serializable]
public partial class Camera_Script : MonoBehaviour
{
    //Propriedades do app (nome, versão)
    private string appCodeName = "muscularSystem";
    /// <summary>
    /// These names are private and carry no SerializeField, so Unity does not serialize them; the
    /// literals here are the only source of their values and cannot be overridden from the scene.
    /// </summary>
    private string appShortName = "Muscular System";
    private string appSeriesName = "3D Atlas of Anatomy";
    //Nomes dos app em cada idioma
    private string enAppFullName = "Muscular System";
    /// <summary>
    /// There is one full app name per language code, ten in all, and the Spanish and Portuguese
    /// entries hold identical text.
    /// </summary>
    private string itAppFullName = "Sistema Muscolare";
    private string frAppFullName = "Système Musculaire";
    private string deAppFullName = "Muskulatursystem";
    private string jpAppFullName = "筋肉系";
    private string koAppFullName = "근육계통";
    private string zhAppFullName = "肌肉系统";
    private string ruAppFullName = "Мышечная Cистема";
    private string esAppFullName = "Sistema Muscular";
    private string ptAppFullName = "Sistema Muscular";

    /// <summary>
    /// The version and the edition are both kept as plain strings rather than numbers.
    /// </summary>
    private string appVersionNumber = "1.1";
    private string appVersionType = "Full";

    //UI Event System
    private bool suspended = false;
    /// <summary>
    /// The field has the same name as its type, which is why the type is written fully qualified
    /// here.
    /// </summary>
    public UnityEngine.EventSystems.EventSystem EventSystem;

    //OS Detect
    private string osType;

    //Language
    private string lang;
    /// <summary>
    /// These fields have no initializer, so they are null rather than empty strings until something
    /// assigns them.
    /// </summary>
    private string lang2;
    private string languageMain;
    private string languageSecondary;
    /// <summary>
    /// Both click flags start false.
    /// </summary>
    private bool languageMainButtonClicked = false;
    private bool languageSecondaryButtonClicked = false;

    //Language Flags Colors
    private bool latinFlagSecondaryLanguageButtonON = false;
    /// <summary>
    /// Latin has a secondary-language flag here but no main-language button further down, giving
    /// eleven secondary options against ten main ones.
    /// </summary>
    private bool italianFlagSecondaryLanguageButtonON = false;
    private bool frenchFlagSecondaryLanguageButtonON = false;
    private bool germanFlagSecondaryLanguageButtonON = false;
    private bool japaneseFlagSecondaryLanguageButtonON = false;
    private bool koreanFlagSecondaryLanguageButtonON = false;
    private bool chineseFlagSecondaryLanguageButtonON = false;
    private bool russianFlagSecondaryLanguageButtonON = false;
    private bool spanishFlagSecondaryLanguageButtonON = false;
    private bool portugueseFlagSecondaryLanguageButtonON = false;
    private bool englishFlagSecondaryLanguageButtonON = false;


    //Language Fonts
    public Font fontArial;
    /// <summary>
    /// Chinese, Korean and Japanese each get two fonts, one for iOS and one for Android, while
    /// Arial is a single shared font.
    /// </summary>
    public Font fontChineseIos;
    public Font fontChineseAndroid;
    public Font fontKoreanIos;
    public Font fontKoreanAndroid;
    public Font fontJapaneseIos;
    public Font fontJapaneseAndroid;

    //Language Loading Image
    public GameObject loadingLanguagePanel;
    /// <summary>
    /// This is a RawImage, so it displays a Texture directly rather than a Sprite.
    /// </summary>
    public RawImage loadingLanguageImage;

    //Device
    private int deviceMemoryLimit = 800;

    //Banner Catfish    
    public GameObject bannerCatfishPanel;

    //Banner MuscularSystemFull    
    public GameObject bannerMuscularSystemFullButton;

    //Rate Banner
    private int bannerCounter = 1;
    private int bannerCounterBlock = 2;
    private bool bannerCatfishVisible = false;

    //Banner Texts
    public Text bannerMuscularSystemFullTitleText;
    /// <summary>
    /// These Text references for the banner are assigned in the Inspector; nothing here fills them.
    /// </summary>
    public Text bannerMuscularSystemFullVersionText;
    public Text bannerMuscularSystemFullFeaturesText;

    //Camera vars
    [NonSerialized]
    public static float cameraPosZ = -20;
    /// <summary>
    /// Static members belong to the type, not to this component. Any script can read or write them
    /// without holding a reference, and their values survive scene loads.
    /// </summary>
    [NonSerialized]
    public static bool allFramed = true;
    [NonSerialized]
    public static bool interactivity3d = true;

    //Screen object vars
    private DeviceOrientation lastDeviceOrientation;
    /// <summary>
    /// The field name is spelled this way, so any code that refers to it must use the same
    /// spelling.
    /// </summary>
    private Resolution dispalyResolution;
    /// <summary>
    /// Both stored sizes start at 0, so any real screen width or height will differ from the stored
    /// value at first.
    /// </summary>
    private int lastScreenWidth = 0;
    private int lastScreenHeight = 0;
    /// <summary>
    /// These screen and device measurements have no initializer, so they read as 0 until assigned.
    /// </summary>
    private bool fullScreenMode = false;
    private float screenDpi;
    private float deviceScreenFactor;
    private float deviceScreenSize;
    private float deviceScreenWidth;
    private float deviceScreenHeight;
    private float screenRes;
    private float deviceSize;

    //Touch and Mouse Controls vars
    private bool isTouchDevice;
    /// <summary>
    /// The touch-capability flag has no initializer, so it starts false just like the explicitly
    /// initialized flags below.
    /// </summary>
    private bool touchOverInterface;
    private bool isPanning = false;
    private bool isZooming = false;
    private bool newRegion = true;
    /// <summary>
    /// Both distance limits are negative, like the static cameraPosZ. The one named Max is the
    /// value farther from zero.
    /// </summary>
    private float cameraDistMin = -1;
    private float cameraDistMax = -4;
    /// <summary>
    /// Touch is a struct, so these three fields always hold a value and never null; before
    /// assignment that value is the default, empty touch.
    /// </summary>
    private Touch touch;
    private Touch touch1;
    private Touch touch2;
    private Vector2 curTouchesDist;
    private Vector2 prevTouchesDist;
    private float deltaPinch;
    /// <summary>
    /// The touch zoom factor of 3.0 is twenty times the mouse zoom factor of 0.15, so the two
    /// inputs are tuned separately.
    /// </summary>
    private float zoomSpeedTouch = 3.0f;
    private bool panCameraTouch = false;
    private Vector2 touchDeltaPosition;
    private float dragSpeedTouch; //based on device dpi on start and cameraDist on update

    private float zoomSpeedMouse = 0.15f;
    private float mousePosX;
    private float mousePosY;
    /// <summary>
    /// The mouse pan factor is a fixed 0.34. The touch drag speed above has no literal at all.
    /// </summary>
    private float panSpeedMouse = 0.34f;
    private Vector3 lastMousePosition;
    /// <summary>
    /// Vector3.zero is set explicitly here, but lastMousePosition, which has no initializer, also
    /// starts at the zero vector.
    /// </summary>
    private Vector3 deltaMousePosition = Vector3.zero;

    //Touch and Mouse Raycast vars
    private float tapsCount = 0;
    /// <summary>
    /// tapsCount is declared as a float even though its name describes a count, and tapDelay is
    /// fixed at 0.4.
    /// </summary>
    private float firstTapTime;
    private float tapDelay = 0.4f;
    private bool itemSelected = false;
    private bool pinSelected = false;
    /// <summary>
    /// RaycastHit is a struct, so this starts as a default hit whose collider is null.
    /// </summary>
    private RaycastHit hit = new RaycastHit();

    //Selected item and pin position
    private Vector3 itemSoloSelectedPos;

    //DATABASE VARIABLES  
    private string DatabaseName = "MuscularSystem.sqlite";

    //Creates a database instance
    private dbAccess db;

    //Jeyword variables
    private string selectedModelTableName;
    /// <summary>
    /// Table and group names are strings with no initializer, so they are null until a selection
    /// sets them.
    /// </summary>
    private string selectedPinTableName;
    private string selectedPinGroupName;
    private Collider colliderModel;
    private Collider colliderPin;
    private string colliderName;
    private Collider selectedPinDisc;
    private string selectedPinNeedleName;
    /// <summary>
    /// The model, group and pin ids all default to 0.
    /// </summary>
    private int selectedModelId;
    private int modelGroupId;
    private int modelGroupIdIsolated;
    private int selectedPinId;
    private string selectedModelName;
    /// <summary>
    /// Array here is UnityScript.Lang.Array, through the using alias at the top of the file, not
    /// System.Array. It is a growable untyped list, and both lists start empty rather than null.
    /// </summary>
    private Array selectedHiddenModelsArray = new Array();
    private Array selectedVisibleModelsArray = new Array();

    //Array of models
    private string selectedModelIdString;
    /// <summary>
    /// The per-system id strings start null, like selectedModelIdString.
    /// </summary>
    private string musclesModelIdString;
    private string nervesModelIdString;
    private string veinsModelIdString;
    private string arteriesModelIdString;
    private string pinName;
    /// <summary>
    /// Each of the five systems (bones, muscles, nerves, veins, arteries) has a visible and a
    /// hidden GameObject array, and all of them are null until assigned.
    /// </summary>
    private GameObject[] bonesModelsVisibleArray;
    private GameObject[] bonesModelsHiddenArray;
    private GameObject[] musclesModelsVisibleArray;
    private GameObject[] musclesModelsHiddenArray;
    private GameObject[] nervesModelsVisibleArray;
    private GameObject[] nervesModelsHiddenArray;
    private GameObject[] veinsModelsVisibleArray;
    private GameObject[] veinsModelsHiddenArray;
    private GameObject[] arteriesModelsVisibleArray;
    private GameObject[] arteriesModelsHiddenArray;
    /// <summary>
    /// The combined hidden set is a typed GameObject array, but the combined visible set uses the
    /// untyped UnityScript Array, so its elements need a cast when read.
    /// </summary>
    private GameObject[] allModelsHiddenArray;
    private Array allVisibleModelsArray;

    //Models material colors
    private Color selectedBonesColor;
    /// <summary>
    /// There is a selected and an unselected colour for each of the five systems. Color is a
    /// struct, so each field defaults to all-zero components until assigned.
    /// </summary>
    private Color selectedMusclesColor;
    private Color selectedNervesColor;
    private Color selectedVeinsColor;
    private Color selectedArteriesColor;
    private Color unselectedBonesColor;
    private Color unselectedMusclesColor;
    private Color unselectedNervesColor;
    private Color unselectedVeinsColor;
    private Color unselectedArteriesColor;

    //Array of pins
    private GameObject[] pinsArray;
    /// <summary>
    /// The pin arrays mirror the model systems: one general pins array and one disc array, then a
    /// pin array and a disc array for each of the five systems.
    /// </summary>
    private GameObject[] pinsDiscArray;
    private GameObject[] pinsBonesArray;
    private GameObject[] pinsMusclesArray;
    private GameObject[] pinsNervesArray;
    private GameObject[] pinsVeinsArray;
    private GameObject[] pinsArteriesArray;
    private GameObject[] pinsBonesDiscArray;
    private GameObject[] pinsMusclesDiscArray;
    private GameObject[] pinsNervesDiscArray;
    private GameObject[] pinsVeinsDiscArray;
    private GameObject[] pinsArteriesDiscArray;

    //Pins material colors
    private Color selectedPinColor;
    /// <summary>
    /// Each system has one pin colour, plus a single colour used for the selected pin.
    /// </summary>
    private Color pinsBonesColor;
    private Color pinsMusclesColor;
    private Color pinsNervesColor;
    private Color pinsVeinsColor;
    private Color pinsArteriesColor;

    //Array of making pin stay the same size
    private Array pinsItemSoloArray;
    /// <summary>
    /// The pin scaler starts at 0 explicitly. Its divider, minimum and maximum have no initializer,
    /// so they also read as 0 until set.
    /// </summary>
    private bool updatePinScaling = false;
    private float pinScaler = 0;
    private float pinScalerDivider;
    private float pinScalerMin;
    private float pinScalerMax;

    /// <summary>
    /// The pins button starts enabled, while the pins themselves start hidden.
    /// </summary>
    private bool buttonPinsEnabled = true;
    private bool pinsVisible = false;
    /// <summary>
    /// The model toggles and the pin toggles for the five systems all start off.
    /// </summary>
    private bool bonesToggleIsOn = false;
    private bool musclesToggleIsOn = false;
    private bool nervesToggleIsOn = false;
    private bool veinsToggleIsOn = false;
    private bool arteriesToggleIsOn = false;

    private bool pinsBonesToggleIsOn = false;
    private bool pinsMusclesToggleIsOn = false;
    private bool pinsNervesToggleIsOn = false;
    private bool pinsVeinsToggleIsOn = false;
    private bool pinsArteriesToggleIsOn = false;
    /// <summary>
    /// This is a single GameObject for the extra bone pins, not an array like the other pin
    /// holders.
    /// </summary>
    private GameObject bonesExtraPins;

    //GUI
    private string label;
    private int labelWidth = 100;
    /// <summary>
    /// Every selection flag in this group starts false except noSelection, which starts true.
    /// </summary>
    private bool noSelection = true;

    //Item selected camera framing 
    private bool framingItem;
    /// <summary>
    /// Item framing starts with solo mode off and no double-click selection.
    /// </summary>
    private bool itemSolo = false;
    private bool selectedWithDoubleClick = false;
    private Vector3 cameraStartPos;
    private float cameraMovTime;
    private float cameraFrameItemX;
    private float cameraFrameItemY;
    /// <summary>
    /// The field-of-view values come in degree and radian pairs, and all of them start at 0.
    /// </summary>
    private float vFOV = 0;
    private float vFOVInRads = 0;
    private float hFOVInRads = 0;  
    private float hFOV = 0;
    /// <summary>
    /// The margin is the only bounding-box value with a non-zero literal. The six min/max bounds
    /// all start at 0, which describes an empty box at the origin.
    /// </summary>
    private float boundingBoxMargin = 0.5f;
    private float itemHorizExtent = 0;
    private float itemVertExtent = 0;
    private float maxBoundingBoxX = 0;
    private float minBoundingBoxX = 0;
    private float maxBoundingBoxY = 0;
    private float minBoundingBoxY = 0;
    private float maxBoundingBoxZ = 0;
    private float minBoundingBoxZ = 0;

    //Regions Camera to frame
    [NonSerialized]
    public static bool regionsIndex;
    /// <summary>
    /// C# is case-sensitive, so this GameObject field Region and the string field region further
    /// down are two separate members.
    /// </summary>
    private GameObject Region;

    //Loading Level
    private bool loading = false;
    /// <summary>
    /// The loading text and the two smaller-side measurements have no initializer.
    /// </summary>
    private string loadingText;
    private float screenSmallerSide;
    private float deviceSmallerSide;
    /// <summary>
    /// This field has no access modifier, so it is private by default, and it holds null until an
    /// asynchronous operation is stored in it.
    /// </summary>
    AsyncOperation levelLoaded;

    //Camera Ortho Position
    [NonSerialized]
    public static bool orthoViewAni = false;
    /// <summary>
    /// The six static view flags (anterior, posterior, lateral, medial, superior, inferior by their
    /// prefixes) sit beside the shared orthoViewAni flag and orthoViewTime. Being static, they can
    /// be set by any script.
    /// </summary>
    [NonSerialized]
    public static float orthoViewTime = 0;
    [NonSerialized]
    public static bool antView = false;
    [NonSerialized]
    public static bool posView = false;
    [NonSerialized]
    public static bool latView = false;
    [NonSerialized]
    public static bool medView = false;
    [NonSerialized]
    public static bool supView = false;
    [NonSerialized]
    public static bool infView = false;

    //UI Panels 
    public Canvas menuSystemsCanvas;
    /// <summary>
    /// Each menu GameObject is paired with a private bool that tracks its visibility separately
    /// from its active state, so the two can diverge.
    /// </summary>
    public GameObject menuSystems;
    private bool menuSystemsVisible = false;
    public GameObject menu3D;
    private bool menu3DVisible = false;
    public GameObject loadingCanvas;
    public RawImage loadingImage;
    public GameObject galleryCanvas;
    public GameObject buttonCloseMenuSystems;
    /// <summary>
    /// The loading references mix GameObject, RawImage and Text types, so each one is handled
    /// through a different component.
    /// </summary>
    public GameObject loadingSceneText;

    //Scene 
    private string region = "";
    /// <summary>
    /// These scene strings are initialized to empty, unlike the language strings, which start null.
    /// </summary>
    private string system = "";
    private int sceneId;
    private string scene = "";
    private string lastScene = "";

    //Interfaces 
    private GameObject[] interface3dArray;
    /// <summary>
    /// The interface starts shown, and interface3dArray stays null until assigned.
    /// </summary>
    private bool interfaceHidden = false;

    //Texts
    public Text regionsTitleText;
    /// <summary>
    /// Most visible labels are split into a control reference and a separate Text reference, so a
    /// label can change without touching its button.
    /// </summary>
    public Text regionHeadButtonText;
    public Text regionTrunkButtonText;
    public Text regionUpperLimbButtonText;
    public Text regionLowerLimbButtonText;
    public GameObject systemsButton;
    public Text systemsButtonText;
    public Button filterButton;
    public Text filterButtonText;
    public Button indexButton;
    public Text indexButtonText;
    public Button quizButton;
    public Text quizButtonText;
    public Button languageButton;
    public Text languageButtonText;
    public GameObject hideInterfaceButton;
    public Text hideInterfaceButtonHideText;
    public Text hideInterfaceButtonShowText;
    public GameObject pinsButton;
    public Text pinsButtonText;
    /// <summary>
    /// The hide and show labels for the pins button are private strings with no initializer, so
    /// they are null until assigned.
    /// </summary>
    private string pinsButtonTextHide;
    private string pinsButtonTextShow;
    public GameObject hideButton;
    public Text hideButtonText;
    public GameObject unhideAllButton;
    public Text unhideAllButtonText;
    public Button musclesLayersModeButton;
    public Text musclesLayersModeButtonText;
    /// <summary>
    /// These two strings are the labels for the muscle-layer mode button, one for each mode.
    /// </summary>
    private string musclesLayersModeMultiString;
    private string musclesLayersModeSingleString;
    public Button musclesLayerLessButton;
    public Button musclesLayerMoreButton;

    //Bone Info
    public GameObject frameAllButton;
    /// <summary>
    /// The frame-all and point-of-view controls are GameObject references, each paired with its own
    /// Text.
    /// </summary>
    public Text frameAllButtonText;
    public GameObject povButton;
    public Text povButtonText;

    public GameObject menuSystemsScrollRect;
    public GameObject menuSystemsScrollbar;
    public GameObject detailsPanel;
    public GameObject detailsContainerPanel;
    /// <summary>
    /// Each details panel has its own open flag and its own animation time, and the muscles panel
    /// has separate open and close flags.
    /// </summary>
    private bool openDetailsPanel = false;
    private float detailsPanelAniTime;
    private bool openMusclesDetailsPanel = false;
    private bool closeMusclesDetailsPanel = false;
    private float musclesDetailsPanelAniTime;
    public GameObject namePanel;
 
    /// <summary>
    /// Both panel state flags start closed.
    /// </summary>
    private bool detailsPanelIsOpen = false;
    public GameObject expandDetailsButton;
    public Text expandDetailsButtonText;
    /// <summary>
    /// The open and close captions for the expand button are private strings with no initializer.
    /// </summary>
    private string expandDetailsButtonOpenLocalText;
    private string expandDetailsButtonCloseLocalText;
    public GameObject musclesDetailsPanel;
    private bool musclesDetailsPanelIsOpen = false;
    /// <summary>
    /// There are five detail section titles: origin, insertion, innervation, blood supply and
    /// action.
    /// </summary>
    public Text detailsOriginTitleText;
    public Text detailsInsertionTitleText;
    public Text detailsInnervationTitleText;
    public Text detailsBloodSupplyTitleText;
    public Text detailsActionTitleText;

    /// <summary>
    /// There are six gallery buttons, one for the name plus one for each of the five detail
    /// sections, and each has a matching Text label just below.
    /// </summary>
    public GameObject detailsNameGalleryButton;
    public GameObject detailsOriginGalleryButton;
    public GameObject detailsInsertionGalleryButton;
    public GameObject detailsInnervationGalleryButton;
    public GameObject detailsBloodSupplyGalleryButton;
    public GameObject detailsActionGalleryButton;

    public Text detailsNameGalleryButtonText;
    public Text detailsOriginGalleryButtonText;
    public Text detailsInsertionGalleryButtonText;
    public Text detailsInnervationGalleryButtonText;
    public Text detailsBloodSupplyGalleryButtonText;
    public Text detailsActionGalleryButtonText;

    /// <summary>
    /// detailName2Text is a GameObject, while the other detail fields are Text components.
    /// </summary>
    public Text detailNameText;
    public GameObject detailName2Text;
    public Text detailOriginText;
    public Text detailInsertionText;
    public Text detailInnervationText;
    public Text detailBloodSupplyText;
    public Text detailActionText;

    /// <summary>
    /// The gallery panel, its image object and the image's label are three separate references.
    /// </summary>
    public GameObject detailGalleryPanel;
    public GameObject detailGalleryImg;
    public Text detailGalleryImgLabel;

    //Language
    public GameObject languagePanel;
    /// <summary>
    /// The language panel has a title, a secondary heading, a main heading and a note text.
    /// </summary>
    public Text languageTitleText;
    public Text languageSecondaryText;
    public Text languageMainText;
    public Text languageNoteText;

    /// <summary>
    /// There are ten main-language flag buttons, each with a Text label in the next group.
    /// </summary>
    public GameObject englishFlagMainLanguageButton;
    public GameObject italianFlagMainLanguageButton;
    public GameObject frenchFlagMainLanguageButton;
    public GameObject germanFlagMainLanguageButton;
    public GameObject japaneseFlagMainLanguageButton;
    public GameObject koreanFlagMainLanguageButton;
    public GameObject chineseFlagMainLanguageButton;
    public GameObject russianFlagMainLanguageButton;
    public GameObject spanishFlagMainLanguageButton;
    public GameObject portugueseFlagMainLanguageButton;

    public Text englishFlagMainLanguageButtonText;
    public Text italianFlagMainLanguageButtonText;
    public Text frenchFlagMainLanguageButtonText;
    public Text germanFlagMainLanguageButtonText;
    public Text japaneseFlagMainLanguageButtonText;
    public Text koreanFlagMainLanguageButtonText;
    public Text chineseFlagMainLanguageButtonText;
    public Text russianFlagMainLanguageButtonText;
    public Text spanishFlagMainLanguageButtonText;
    public Text portugueseFlagMainLanguageButtonText;

    /// <summary>
    /// The secondary list starts with Latin and then repeats the ten main languages.
    /// </summary>
    public GameObject latinFlagSecondaryLanguageButton;
    public GameObject englishFlagSecondaryLanguageButton;
    public GameObject italianFlagSecondaryLanguageButton;
    public GameObject frenchFlagSecondaryLanguageButton;
    public GameObject germanFlagSecondaryLanguageButton;
    public GameObject japaneseFlagSecondaryLanguageButton;
    public GameObject koreanFlagSecondaryLanguageButton;
    public GameObject chineseFlagSecondaryLanguageButton;
    public GameObject russianFlagSecondaryLanguageButton;
    public GameObject spanishFlagSecondaryLanguageButton;
    public GameObject portugueseFlagSecondaryLanguageButton;

    public Text latinFlagSecondaryLanguageButtonText;
    public Text englishFlagSecondaryLanguageButtonText;
    public Text italianFlagSecondaryLanguageButtonText;
    public Text frenchFlagSecondaryLanguageButtonText;
    public Text germanFlagSecondaryLanguageButtonText;
    public Text japaneseFlagSecondaryLanguageButtonText;
    public Text koreanFlagSecondaryLanguageButtonText;
    public Text chineseFlagSecondaryLanguageButtonText;
    public Text russianFlagSecondaryLanguageButtonText;
    public Text spanishFlagSecondaryLanguageButtonText;
    public Text portugueseFlagSecondaryLanguageButtonText;

    //Help Info
    public GameObject helpButton;
    /// <summary>
    /// helpButtonPressed is an int counter rather than a bool, while help visibility is tracked by
    /// the separate helpVisible flag.
    /// </summary>
    private int helpButtonPressed = 0;
    public GameObject helpPanel;
    private bool helpVisible = false;
    /// <summary>
    /// Each gesture help entry pairs a Text with an Image.
    /// </summary>
    public Text helpOneFingerText;
    public Text helpTwoFingersMoveText;
    public Text helpTwoFingersZoomText;
    public Text helpSingleTapText;
    public Text helpDoubleTapModelText;
    public Text helpDoubleTapPinText;
    public Image helpOneFingerImage;
    public Image helpTwoFingersMoveImage;
    public Image helpTwoFingersZoomImage;
    public Image helpSingleTapImage;
    public Image helpDoubleTapModelImage;
    public Image helpDoubleTapPinImage;
    /// <summary>
    /// The button help texts follow, one for each labelled control.
    /// </summary>
    public Text helpSystemsButtonText;
    public Text helpFilterButtonText;
    public Text helpIndexButtonText;
    public Text helpQuizButtonText;
    public Text helpLanguageButtonText;
    public Text helpSettingsButtonText;
    public Text helpShareButtonText;
    public Text helpInfoButtonText;
    public Text helpStoreButtonText;
    public Text helpPinsButtonText;
    public Text helpUnhideAllButtonText;
    public Text helpHideSelectedButtonText;
    public Text helpLayerMoreButtonText;
    public Text helpLayerModeButtonText;
    public Text helpLayerLessButtonText;
    public Text helpResetViewButtonText;
    public Text helpViewsButtonText;


    //Share Info
    public GameObject sharePanel;
    /// <summary>
    /// The email subject and body are private strings, while the visible share labels are Text
    /// components.
    /// </summary>
    public Text shareTitleText;
    public Text shareEmailText;
    public Text shareFacebookText;
    public Text shareTwitterText;
    private string shareEmailSubjectText;
    private string shareEmailBodyText;
    public Text shareRateText;

    //Info
    public GameObject infoPanel;
    /// <summary>
    /// The info panel holds only Text references besides the panel itself.
    /// </summary>
    public Text infoTitleText;
    public Text infoAppNameText;
    public Text infoText;
    public Text infoWebsiteText;
    public Text infoFacebookText;
    public Text infoYoutubeText;

    //Settings
    public GameObject settingsPanel;
    /// <summary>
    /// backgroundColor is an int and not a Color, and three buttons sit alongside it.
    /// </summary>
    public Text settingsTitleText;
    public Text backgroundColorTitleText;
    public GameObject backgroundColor1Button;
    public GameObject backgroundColor2Button;
    public GameObject backgroundColor3Button;
    private int backgroundColor;

    //Store
    public GameObject storePanel;
    public Text storeTitleText;
    public GameObject storeContentPanel;
    public GameObject storeAppPanel;
    public GameObject storeButton;
    public Text storeButtonText;
    public Text storeFreeAppText;
    public Text storeFullVersionText;
    /// <summary>
    /// storeCreated starts false.
    /// </summary>
    private bool storeCreated = false;
    //PoV
    public GameObject povPanel;
    /// <summary>
    /// The six point-of-view buttons match the six static view flags.
    /// </summary>
    public GameObject povAntButton;
    public GameObject povPosButton;
    public GameObject povLatButton;
    public GameObject povMedButton;
    public GameObject povSupButton;
    public GameObject povInfButton;
    public Text povAntButtonText;
    public Text povPosButtonText;
    public Text povLatButtonText;
    public Text povMedButtonText;
    public Text povSupButtonText;
    public Text povInfButtonText;
    /// <summary>
    /// povButtonAll sits alongside five numbered buttons, each with a Text label.
    /// </summary>
    public GameObject povButtonAll;
    public GameObject povButton1;
    public GameObject povButton2;
    public GameObject povButton3;
    public GameObject povButton4;
    public GameObject povButton5;
    public Text povButtonAllText;
    public Text povButton1Text;
    public Text povButton2Text;
    public Text povButton3Text;
    public Text povButton4Text;
    public Text povButton5Text;

    //Filter
    private int numberOfVisibleGroups = 0;
    /// <summary>
    /// The filter section uses one row panel, one model toggle and one pin toggle, plus the text
    /// and image that go with them.
    /// </summary>
    public GameObject filterGroupsContainerPanel;
    public GameObject filterGroupsScrollPanel;
    public Text filterGroupsTitleText;
    public Text filterGroupsModelsTitleText;
    public Text filterGroupsPinsTitleText;
    public GameObject filterGroupsPanel;
    public GameObject filterGroupRowPanel;
    public Toggle filterGroupToggle;
    public Text filterGroupToggleText;
    public Toggle filterGroupPinsToggle;
    public Image filterGroupPinsImage;
    /// <summary>
    /// This list is a non-generic ArrayList, so its items are untyped objects. It is created empty,
    /// so it is never null.
    /// </summary>
    private System.Collections.ArrayList groupsHierarchyArrayList = new System.Collections.ArrayList();
    /// <summary>
    /// All the pin-enable flags start false.
    /// </summary>
    private bool pinsBonesEnabled = false;
    private bool groupBonesPinsToggleEnabled = false;
    private bool groupMusclesPinsToggleEnabled = false;
    private bool groupNervesPinsToggleEnabled = false;
    private bool groupVeinsPinsToggleEnabled = false;
    private bool groupArteriesPinsToggleEnabled = false;

    //Multi Layers Muscles
    private System.Collections.ArrayList musclesLayersArrayList;
    /// <summary>
    /// Unlike the groups list, this ArrayList has no initializer and is null until assigned, while
    /// the layer indices all start at 0.
    /// </summary>
    private int currentMusclesLayer = 0;
    private int maxMusclesLayer = 0;
    private int minMusclesLayer = 0;
    private int lastMusclesLayer = 0;
    private bool muscleLayerFound = false;
    /// <summary>
    /// The layer mode is a string literal, so any check against it must match "multiLayers"
    /// exactly.
    /// </summary>
    private string musclesLayersMode = "multiLayers";
    private bool singleLayerMore = false;
    private bool singleLayerLess = false;

    //Local Variables
    //Regions    
    private int regionId = 0;
    /// <summary>
    /// The regionId starts at 0, and the four region ints have no initializer, so they also read as
    /// 0.
    /// </summary>
    private int region1;
    private int region2;
    private int region3;
    private int region4;
    /// <summary>
    /// There are four region buttons (head, trunk, upper limb, lower limb), each with a Text label
    /// declared earlier.
    /// </summary>
    public Button regionHeadButton;
    public Button regionTrunkButton;
    public Button regionUpperLimbButton;
    public Button regionLowerLimbButton;

    //Groups and Systems 
    private int groupId = 0;
    /// <summary>
    /// There is one group flag per system, and all of them start false.
    /// </summary>
    private bool bones_group = false;
    private bool muscles_group = false;
    private bool nerves_group = false;
    private bool veins_group = false;
    private bool arteries_group = false;

    //Scene
    private System.Collections.ArrayList scenesArrayList = new System.Collections.ArrayList();
    /// <summary>
    /// The scene list is created empty, while the panel and template references come from the
    /// Inspector.
    /// </summary>
    public GameObject systemsPanel;
    public GameObject scenePanel;
    public GameObject sceneButton;
    public Text sceneButtonText;
    public GameObject centerObj;

    /// <summary>
    /// This method only deactivates menuSystems, and it leaves menuSystemsVisible unchanged. It is
    /// public and void with no parameters, so it can be chosen as a Button OnClick target.
    /// </summary>
    public virtual void hideMenuSystems()
    {
        menuSystems.SetActive(false);
    }

    /// <summary>
    /// This method only deactivates menu3D, and the menu3DVisible flag keeps whatever value it had.
    /// </summary>
    public virtual void hideMenu3D()
    {
        menu3D.SetActive(false);
    }

    /// <summary>
    /// This method activates menu3D and then updates both menu flags so that the 3D menu counts as
    /// the visible one.
    /// </summary>
    public virtual void showMenu3D()
    {
        menu3D.SetActive(true);
        // The flag for the systems menu is cleared here, but menuSystems itself is not
        // deactivated, so that GameObject keeps its current active state.
        menuSystemsVisible = false;
        menu3DVisible = true;
    }
}
