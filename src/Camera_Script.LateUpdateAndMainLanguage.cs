/*
 * Handles three jobs for the camera: opening store pages, per-frame view updates, and language
 * switching. bannerZaldenix opens a store page chosen by device model and app number. LateUpdate
 * scales pins by their distance from the camera and turns pin discs toward it each frame. It also
 * eases the model toward a preset view and glides the camera to frame an item. load_scene,
 * RegionsIndex and ShowRegion run in that order to swap in a region. changeLanguageMain picks a
 * language code and font, highlights its flag through turnOffMainLanguageFlagButtons and relabels
 * the interface.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Camera_Script : MonoBehaviour {
	
	public virtual void bannerZaldenix (int appId) {
		String device = SystemInfo.deviceModel;
		// Models shorter than six characters are used whole, since Substring(0,6) would throw on
		// them.
		String subString = device.Length >= 6 ? device.Substring(0,6) : device;
		subString = subString.ToLower();

		if (subString == "amazon") {
			if (appId == 1) {
				Application.OpenURL ("amzn://apps/android?asin=B000EXMPL1");
			}

			else if (appId == 2) {
				Application.OpenURL("amzn://apps/android?asin=B000EXMPL2");
			}
			
			else if (appId == 3) {
				Application.OpenURL("amzn://apps/android?asin="); 
			}
			
			else if (appId == 4) {
				Application.OpenURL("amzn://apps/android?asin=");
			}
			
			else if (appId == 5) {
				Application.OpenURL("amzn://apps/android?asin=B000EXMPL5");
			}
			
			else if (appId == 6) {
				Application.OpenURL("amzn://apps/android?asin=B000EXMPL6");
			}
			
			else if (appId == 7) {
				Application.OpenURL("amzn://apps/android?asin=B000EXMPL7");
			}
			
			else if (appId == 8) {
				Application.OpenURL("amzn://apps/android?asin=B000EXMPL8");
			}	
		}	

		else {		
			if (appId == 1) {
				Application.OpenURL ("market://details?id=com.example.SkeletalSystem");
			}

			else if (appId == 2) {
				Application.OpenURL("market://details?id=com.example.SkeletalSystemPreview");
			}
			
			else if (appId == 3) {
				Application.OpenURL("market://details?id=com.example.MuscularSystem");	
			}
			
			else if (appId == 4) {
				Application.OpenURL("market://details?id=com.example.MuscularSystemLite");
			}
			
			else if (appId == 5) {
				Application.OpenURL("market://details?id=com.example.Brain");
			}
			
			else if (appId == 6) {
				Application.OpenURL("market://details?id=com.example.BrainPreview");
			}
			
			else if (appId == 7) {
				Application.OpenURL("market://details?id=com.example.Heart");
			}
			
			else if (appId == 8) {
				Application.OpenURL("market://details?id=com.example.HeartPreview");
			}
		}
	}

	/// <summary>
	/// LateUpdate runs after every Update in the frame, so it sees camera and rotation changes
	/// already made this frame. Nothing here runs while suspended is true.
	/// </summary>
	public virtual void LateUpdate () {

		if (!suspended) {
			// && binds tighter than ||, so updatePinScaling alone forces a rescale even when pins
			// are hidden. Otherwise pins rescale only while visible and while rotating, zooming or
			// panning.
			if ( pinsVisible && (ObjRotation_Script.isRotating || isZooming || isPanning) || updatePinScaling ) {
				for ( int i = 0 ; i < pinsArray.Length ; i++ ) {
					// Scale is distance/22, clamped to 0.0001–0.8. A pin 11 units away gets 0.5.
					// At 22 units it would be 1 but is held at 0.8. pinScaler is a field and keeps
					// the last pin's value after the loop.
					pinScaler = Mathf.Clamp( ((Vector3.Distance(Camera.main.transform.position, pinsArray[i].transform.position))/22), 0.0001f, 0.800f );
					pinsArray[i].transform.localScale = new Vector3(pinScaler, pinScaler, pinScaler);
				}
			}		
			
			
			//GIRO PIN
			if (pinsVisible) {
				for ( int y = 0; y < pinsDiscArray.Length; y++ ) {
					// Each disc is turned every frame to face the camera, with world up as its up
					// axis.
					pinsDiscArray[y].transform.LookAt(Camera.main.transform.position, Vector3.up);
				}
			}
		
			
			// Each view flag overwrites orthoRotation in turn, so if several are true the last one
			// checked wins.
			if (orthoViewAni) {
				Quaternion orthoRotation = default(Quaternion);
	
				if (antView) {
					orthoRotation = Quaternion.Euler(0, 0, 0);
					// The stored angles mirror the target: xRotation follows the Euler Y angle and
					// yRotation the Euler X angle. For example, posView's (0,180,0) gives
					// xRotation 180, and supView's (-90,0,0) gives yRotation -90.
					ObjRotation_Script.xRotation = 0;
					ObjRotation_Script.yRotation = 0;
				}
				
				
				if (posView) {
					orthoRotation = Quaternion.Euler(0, 180, 0);
					ObjRotation_Script.xRotation = 180;
					ObjRotation_Script.yRotation = 0;
				}
				
				if (latView){
					orthoRotation = Quaternion.Euler(0, -90, 0);
					ObjRotation_Script.xRotation = -90;
					ObjRotation_Script.yRotation = 0;
				}
				
				if (medView) {
					orthoRotation = Quaternion.Euler(0, 90, 0);
					ObjRotation_Script.xRotation = 90;
					ObjRotation_Script.yRotation = 0;
				}
				
				if (supView) {
					orthoRotation = Quaternion.Euler(-90, 0, 0);
					ObjRotation_Script.xRotation = 0;
					ObjRotation_Script.yRotation = -90;
				}
				
				if (infView) {
					orthoRotation = Quaternion.Euler(90, 0, 0);
					ObjRotation_Script.xRotation = 0;
					ObjRotation_Script.yRotation = 90;
				}
			
				// The timer grows 0.8 per second, so SmoothStep reaches 1 after 1.25 s. Slerp
				// starts from the current rotation each frame, so the model also closes in faster
				// than the curve alone.
				orthoViewTime = orthoViewTime + Time.deltaTime * 0.8f;
				
				centerObj.transform.rotation = Quaternion.Slerp (centerObj.transform.rotation, orthoRotation, Mathf.SmoothStep(0,1,orthoViewTime));
				
				// When the blend factor reaches 1, Slerp returns the target. Unity's quaternion
				// equality, which allows a small tolerance, then ends the animation and resets the
				// timer for the next view.
				if (centerObj.transform.rotation == orthoRotation) {
					orthoViewAni = false;
					orthoViewTime = 0;
				}
			}
			
			
			if (framingItem) {
				// The timer grows 3 per second, so the glide takes about a third of a second.
				// Unlike the view animation, it lerps between fixed endpoints.
				cameraMovTime += Time.deltaTime * 3;
				
				Camera.main.transform.position = Vector3.Lerp(cameraStartPos, new Vector3 (0, 0, cameraPosZ), Mathf.SmoothStep(0, 1, cameraMovTime));
				
				// Each axis is rounded to hundredths because the lerped float may not land exactly
				// on the target. A camera z of -10.004 against a cameraPosZ of -10.0 counts as
				// arrived.
				if ( Math.Round(Camera.main.transform.position.x, 2) == 0 ) { 				
					if ( Math.Round(Camera.main.transform.position.y, 2) == 0 ) {
						if ( Math.Round(Camera.main.transform.position.z, 2) == Math.Round(cameraPosZ, 2)) {
							framingItem = false;
							cameraMovTime = 0;
						}
					}
				}							
			}	
		}
	}
	
	/// <summary>
	/// Stores the id and name, then reloads only when the name differs from lastScene. Calling
	/// twice with the same name takes the else branch the second time: it reopens the 3D menu and
	/// shows centerObj without loading.
	/// </summary>
	public virtual void load_scene(int scId, String sceneName) {
		sceneId = scId;
		scene = sceneName;

		if (lastScene != scene) {
			hideMenu3D();
			interactivity3d = false;
			
			hideMenuSystems();
			loadingCanvas.SetActive(true);		
			//LOADING RING
			loadingImage.GetComponent<Animator>().Play("Loading Ring Rotation", -1, 0);		

			// RegionsIndex reads the scene field set above, so scene must be assigned before this
			// call.
			RegionsIndex();

			// lastScene is updated only on the reload path, after the load has been started.
			lastScene = scene;
		}
		
		else {
			hideMenuSystems();
			showMenu3D();
			centerObj.SetActive(true);
		}
	}
		
	/// <summary>
	/// Clears the current region before starting the next load. It hides the pins, stops forced pin
	/// scaling, clears levelLoaded, destroys the old Region and unloads unused assets. It then
	/// resets centerObj and starts ShowRegion with the current scene name.
	/// </summary>
	public virtual void RegionsIndex () {
		
		if  (pinsVisible) HidePins();

		updatePinScaling = false;
		levelLoaded = null;
				
		regionsIndex = true;
	
	
		// Unity's bool conversion on an Object is false for null and for destroyed objects, so
		// this skips when no region exists.
		if (Region) Destroy(Region);
		
		
		Resources.UnloadUnusedAssets();

		
		newRegion = true;

		// The new region starts from the identity rotation at the origin, whatever view or drag
		// the old one was left in.
		centerObj.transform.rotation = Quaternion.Euler(0, 0, 0);
		centerObj.transform.position = new Vector3(0, 0, 0);

		StartCoroutine(ShowRegion(scene));
	}
	
    /// <summary>
    /// The region load is the CameraLoadGenerator coroutine, as the UnityScript compiler built it: it loads
    /// the scene additively, then collects its models and pins and frames them.
    /// </summary>
    public virtual System.Collections.IEnumerator ShowRegion (String sceneName) {
		// StartCoroutine in RegionsIndex drives this enumerator across frames.
		return new CameraLoadGenerator(sceneName, this).GetEnumerator();
    }
    
    /// <summary>
    /// Opens the language panel with a fade-in played from its first frame and blocks 3D
    /// interaction while it is open. It also toggles the interface and hides the hide-interface
    /// button.
    /// </summary>
    public virtual void showLanguage () {
	    // Any current selection is cleared before the panel covers the view.
	    deselectAll();
	    
	    //OPEN LANGUAGE PANEL
	    languagePanel.SetActive(true);
	    
    	interactivity3d = false;
 		languagePanel.GetComponent<Animator>().Play ( "FadeIn" , -1 , 0 );
 		// closeLanguage makes the same showHideInterface call, so opening and closing are meant to
 		// come in pairs.
 		showHideInterface();
		//CROSS
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play ( "HideInterfaceButtonHide" , -1 , 0 );
 	}
 	
	/// <summary>
	/// Only fades the panel out; the panel object stays active. It restores the interface and the
	/// hide-interface button, then re-enables 3D interaction.
	/// </summary>
	public virtual void closeLanguage () {
		//CLOSE LANGUAGE PANEL
		languagePanel.GetComponent<Animator>().Play ( "FadeOut" , -1 , 0 );
		showHideInterface();
		//CROSS
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play ( "HideInterfaceButtonShow" , -1 , 0 );
		interactivity3d = true;
	}
	
	/// <summary>
	/// Forwards unchanged to changeLanguageMain.
	/// </summary>
	public virtual void changeLanguageMainLoading(String lang) {
		changeLanguageMain(lang);
	}
	
	/// <summary>
	/// Saves the main language, sets the short code that every reader compares with, picks the font, lights
	/// the chosen flag and puts every label into that language. Anything not matched is English. It reads no
	/// database, as Start calls it before the database is opened.
	/// </summary>
	public virtual void changeLanguageMain(String lang) {
		// The full name as passed in is saved, such as "ChineseSimplified", not the short code set
		// below.
		PlayerPrefs.SetString("langPref", lang);
		
		// Japanese, Korean and Chinese have their own fonts on iOS and Android; every other case uses Arial.
		Font mFont = fontArial;
		GameObject flag = null;
		Text flagText = null;
		// For example, "Korean" on android gives "ko" and fontKoreanAndroid, while the same
		// language with any other osType keeps Arial. An unlisted name such as "Dutch" falls to
		// the default and gives "en" with the English flag.
		switch (lang) {
		case "Italian":
			languageMain = "it"; flag = italianFlagMainLanguageButton; flagText = italianFlagMainLanguageButtonText;
			break;
		case "French":
			languageMain = "fr"; flag = frenchFlagMainLanguageButton; flagText = frenchFlagMainLanguageButtonText;
			break;
		case "German":
			languageMain = "de"; flag = germanFlagMainLanguageButton; flagText = germanFlagMainLanguageButtonText;
			break;
		case "Japanese":
			languageMain = "jp"; flag = japaneseFlagMainLanguageButton; flagText = japaneseFlagMainLanguageButtonText;
			if (osType == "ios") mFont = fontJapaneseIos; else if (osType == "android") mFont = fontJapaneseAndroid;
			break;
		case "Korean":
			languageMain = "ko"; flag = koreanFlagMainLanguageButton; flagText = koreanFlagMainLanguageButtonText;
			if (osType == "ios") mFont = fontKoreanIos; else if (osType == "android") mFont = fontKoreanAndroid;
			break;
		case "Chinese":
		case "ChineseSimplified":
			languageMain = "zh"; flag = chineseFlagMainLanguageButton; flagText = chineseFlagMainLanguageButtonText;
			if (osType == "ios") mFont = fontChineseIos; else if (osType == "android") mFont = fontChineseAndroid;
			break;
		case "Russian":
			languageMain = "ru"; flag = russianFlagMainLanguageButton; flagText = russianFlagMainLanguageButtonText;
			break;
		case "Spanish":
			languageMain = "es"; flag = spanishFlagMainLanguageButton; flagText = spanishFlagMainLanguageButtonText;
			break;
		case "Portuguese":
			languageMain = "pt"; flag = portugueseFlagMainLanguageButton; flagText = portugueseFlagMainLanguageButtonText;
			break;
		default:
			languageMain = "en"; flag = englishFlagMainLanguageButton; flagText = englishFlagMainLanguageButtonText;
			break;
		}
		// Only this label's font is set here; the other labels get the same font through
		// setMainLanguageLabels.
		detailNameText.font = mFont;
		
		// Every flag is dimmed first, then the chosen one is raised to full alpha.
		turnOffMainLanguageFlagButtons();
		// Only alpha is changed; the image's RGB is kept.
		Color cFlag = flag.GetComponent<Image>().color;
		cFlag.a = 1.0f;
		flag.GetComponent<Image>().color = cFlag;
		Color cFlagText = flagText.GetComponent<Text>().color;
		cFlagText.a = 1.0f;
		flagText.GetComponent<Text>().color = cFlagText;
		
		setMainLanguageLabels(mFont);
	}
	
	/// <summary>
	/// Sets the alpha of all ten flag images to 0.35 and all ten flag texts to 0.43, keeping each
	/// color's RGB. Each block reads the color, changes alpha and writes it back because Color is a
	/// value type. changeLanguageMain then restores one flag and its text to full alpha.
	/// </summary>
	public virtual void turnOffMainLanguageFlagButtons () {
		//ITALIAN TURN OFF
		float aEnglishFlagMainLanguageButton = 0.35f;
		Color cEnglishFlagMainLanguageButton = italianFlagMainLanguageButton.GetComponent<Image>().color;
		cEnglishFlagMainLanguageButton.a = aEnglishFlagMainLanguageButton;
		italianFlagMainLanguageButton.GetComponent<Image>().color =  cEnglishFlagMainLanguageButton;    
		
		//ENGLISH TURN OFF
		float aItalianFlagMainLanguageButton = 0.35f;
		Color cItalianFlagMainLanguageButton = englishFlagMainLanguageButton.GetComponent<Image>().color;
		cItalianFlagMainLanguageButton.a = aItalianFlagMainLanguageButton;
		englishFlagMainLanguageButton.GetComponent<Image>().color =  cItalianFlagMainLanguageButton;  
		
		//FRENCH TURN OFF
		float aFrenchFlagMainLanguageButton = 0.35f;
		Color cFrenchFlagMainLanguageButton = frenchFlagMainLanguageButton.GetComponent<Image>().color;
		cFrenchFlagMainLanguageButton.a = aFrenchFlagMainLanguageButton;
		frenchFlagMainLanguageButton.GetComponent<Image>().color =  cFrenchFlagMainLanguageButton; 
		
		//GERMAN TURN OFF
		float aGermanFlagMainLanguageButton = 0.35f;
		Color cGermanFlagMainLanguageButton = germanFlagMainLanguageButton.GetComponent<Image>().color;
		cGermanFlagMainLanguageButton.a = aGermanFlagMainLanguageButton;
		germanFlagMainLanguageButton.GetComponent<Image>().color =  cGermanFlagMainLanguageButton;
		
		//JAPANES TURN OFF
		float aJapaneseFlagMainLanguageButton = 0.35f;
		Color cJapaneseFlagMainLanguageButton = japaneseFlagMainLanguageButton.GetComponent<Image>().color;
		cJapaneseFlagMainLanguageButton.a = aJapaneseFlagMainLanguageButton;
		japaneseFlagMainLanguageButton.GetComponent<Image>().color =  cJapaneseFlagMainLanguageButton;
		
		//KOREAN TURN OFF
		float aKoreanFlagMainLanguageButton = 0.35f;
		Color cKoreanFlagMainLanguageButton = koreanFlagMainLanguageButton.GetComponent<Image>().color;
		cKoreanFlagMainLanguageButton.a = aKoreanFlagMainLanguageButton;
		koreanFlagMainLanguageButton.GetComponent<Image>().color =  cKoreanFlagMainLanguageButton;
		
		//CHINESE TURN OFF
		float aChineseFlagMainLanguageButton = 0.35f;
		Color cChineseFlagMainLanguageButton = chineseFlagMainLanguageButton.GetComponent<Image>().color;
		cChineseFlagMainLanguageButton.a = aChineseFlagMainLanguageButton;
		chineseFlagMainLanguageButton.GetComponent<Image>().color =  cChineseFlagMainLanguageButton;
		
		//RUSSIAN TURN OFF
		float aRussianFlagMainLanguageButton = 0.35f;
		Color cRussianFlagMainLanguageButton = russianFlagMainLanguageButton.GetComponent<Image>().color;
		cRussianFlagMainLanguageButton.a = aRussianFlagMainLanguageButton;
		russianFlagMainLanguageButton.GetComponent<Image>().color =  cRussianFlagMainLanguageButton;
		
		//SPANISH TURN OFF
		float aSpanishFlagMainLanguageButton = 0.35f;
		Color cSpanishFlagMainLanguageButton = spanishFlagMainLanguageButton.GetComponent<Image>().color;
		cSpanishFlagMainLanguageButton.a = aSpanishFlagMainLanguageButton;
		spanishFlagMainLanguageButton.GetComponent<Image>().color =  cSpanishFlagMainLanguageButton;
		
		//PORTUGUESE TURN OFF
		float aPortugueseFlagMainLanguageButton = 0.35f;
		Color cPortugueseFlagMainLanguageButton = portugueseFlagMainLanguageButton.GetComponent<Image>().color;
		cPortugueseFlagMainLanguageButton.a = aPortugueseFlagMainLanguageButton;
		portugueseFlagMainLanguageButton.GetComponent<Image>().color =  cPortugueseFlagMainLanguageButton;
		
		
		
		//TEXT TURN OFF
		float aEnglishFlagMainLanguageButtonText = 0.43f;
		// Texts stay slightly more visible than their images when dimmed: 0.43 alpha against 0.35.
		Color cEnglishFlagMainLanguageButtonText = englishFlagMainLanguageButtonText.GetComponent<Text>().color;
		cEnglishFlagMainLanguageButtonText.a = aEnglishFlagMainLanguageButtonText;
		englishFlagMainLanguageButtonText.GetComponent<Text>().color =  cEnglishFlagMainLanguageButtonText;
		
		float aItalianFlagMainLanguageButtonText = 0.43f;
		Color cItalianFlagMainLanguageButtonText = italianFlagMainLanguageButtonText.GetComponent<Text>().color;
		cItalianFlagMainLanguageButtonText.a = aItalianFlagMainLanguageButtonText;
		italianFlagMainLanguageButtonText.GetComponent<Text>().color =  cItalianFlagMainLanguageButtonText;
		
		float aFrenchFlagMainLanguageButtonText = 0.43f;
		Color cFrenchFlagMainLanguageButtonText = frenchFlagMainLanguageButtonText.GetComponent<Text>().color;
		cFrenchFlagMainLanguageButtonText.a = aFrenchFlagMainLanguageButtonText;
		frenchFlagMainLanguageButtonText.GetComponent<Text>().color =  cFrenchFlagMainLanguageButtonText;
		
		float aGermanFlagMainLanguageButtonText = 0.43f;
		Color cGermanFlagMainLanguageButtonText = germanFlagMainLanguageButtonText.GetComponent<Text>().color;
		cGermanFlagMainLanguageButtonText.a = aGermanFlagMainLanguageButtonText;
		germanFlagMainLanguageButtonText.GetComponent<Text>().color =  cGermanFlagMainLanguageButtonText;
		
		float aJapaneseFlagMainLanguageButtonText = 0.43f;
		Color cJapaneseFlagMainLanguageButtonText = japaneseFlagMainLanguageButtonText.GetComponent<Text>().color;
		cJapaneseFlagMainLanguageButtonText.a = aJapaneseFlagMainLanguageButtonText;
		japaneseFlagMainLanguageButtonText.GetComponent<Text>().color =  cJapaneseFlagMainLanguageButtonText;
		
		float aKoreanFlagMainLanguageButtonText = 0.43f;
		Color cKoreanFlagMainLanguageButtonText = koreanFlagMainLanguageButtonText.GetComponent<Text>().color;
		cKoreanFlagMainLanguageButtonText.a = aKoreanFlagMainLanguageButtonText;
		koreanFlagMainLanguageButtonText.GetComponent<Text>().color =  cKoreanFlagMainLanguageButtonText;
		
		float aChineseFlagMainLanguageButtonText = 0.43f;
		Color cChineseFlagMainLanguageButtonText = chineseFlagMainLanguageButtonText.GetComponent<Text>().color;
		cChineseFlagMainLanguageButtonText.a = aChineseFlagMainLanguageButtonText;
		chineseFlagMainLanguageButtonText.GetComponent<Text>().color =  cChineseFlagMainLanguageButtonText;
		
		float aRussianFlagMainLanguageButtonText = 0.43f;
		Color cRussianFlagMainLanguageButtonText = russianFlagMainLanguageButtonText.GetComponent<Text>().color;
		cRussianFlagMainLanguageButtonText.a = aRussianFlagMainLanguageButtonText;
		russianFlagMainLanguageButtonText.GetComponent<Text>().color =  cRussianFlagMainLanguageButtonText;
		
		float aSpanishFlagMainLanguageButtonText = 0.43f;
		Color cSpanishFlagMainLanguageButtonText = spanishFlagMainLanguageButtonText.GetComponent<Text>().color;
		cSpanishFlagMainLanguageButtonText.a = aSpanishFlagMainLanguageButtonText;
		spanishFlagMainLanguageButtonText.GetComponent<Text>().color =  cSpanishFlagMainLanguageButtonText;
		
		float aPortugueseFlagMainLanguageButtonText = 0.43f;
		Color cPortugueseFlagMainLanguageButtonText = portugueseFlagMainLanguageButtonText.GetComponent<Text>().color;
		cPortugueseFlagMainLanguageButtonText.a = aPortugueseFlagMainLanguageButtonText;
		portugueseFlagMainLanguageButtonText.GetComponent<Text>().color =  cPortugueseFlagMainLanguageButtonText;
		
	}
}
