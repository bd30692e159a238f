using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Camera_Script : MonoBehaviour
{
	//////////////////
	//SHARE
	/////////////////

	public void shareEmail()
	{
		string cc = "";
		string subject = WWW.EscapeURL(shareEmailSubjectText).Replace("+", "%20");
		string body = WWW.EscapeURL(shareEmailBodyText).Replace("+", "%20");
		Application.OpenURL("mailto:" + cc + "?subject=" + subject + "&body=" + body);
	}

	public void shareRateThisApp()
	{
		string deviceModel = SystemInfo.deviceModel;
		string deviceModel_Brand = deviceModel.Substring(0, 6);
		string deviceModel_Brand_Result = deviceModel_Brand.ToLower();

		// The link is picked by matching appShortName exactly. A name that matches none of the
		// branches opens nothing.
		if (deviceModel_Brand_Result == "amazon")
		{
			//Skeletal System Pro
			if (appShortName == "Skeletal System")
				Application.OpenURL("amzn://apps/android?asin=YOUR_SKELETAL_SYSTEM_ASIN");

			//Skeletal System Lite
			else if (appShortName == "Skeletal System Lite")
				Application.OpenURL("amzn://apps/android?asin=YOUR_SKELETAL_SYSTEM_LITE_ASIN");

			//Muscular System Pro
			else if (appShortName == "Muscular System")
				Application.OpenURL("amzn://apps/android?asin=");

			//Muscular System Lite
			else if (appShortName == "Muscular System Lite")
				Application.OpenURL("amzn://apps/android?asin=");

			//Brain Pro
			else if (appShortName == "Brain")
				Application.OpenURL("amzn://apps/android?asin=YOUR_BRAIN_ASIN");

			//Brain Lite
			else if (appShortName == "Brain Lite")
				Application.OpenURL("amzn://apps/android?asin=YOUR_BRAIN_LITE_ASIN");

			//Heart Pro
			else if (appShortName == "Heart")
				Application.OpenURL("amzn://apps/android?asin=YOUR_HEART_ASIN");

			//Heart Lite
			else if (appShortName == "Heart Lite")
				Application.OpenURL("amzn://apps/android?asin=YOUR_HEART_LITE_ASIN");
		}
		else
		{
			//Muscular System Pro
			if (appShortName == "Muscular System")
				Application.OpenURL("market://details?id=com.norlarel.MuscularSystem");

			//Skeletal System Pro
			else if (appShortName == "Skeletal System")
				Application.OpenURL("market://details?id=com.norlarel.SkeletalSystem");

			//Brain Pro
			else if (appShortName == "Brain")
				Application.OpenURL("market://details?id=com.norlarel.Brain");

			//Heart Pro
			else if (appShortName == "Heart")
				Application.OpenURL("market://details?id=com.norlarel.Heart");

			//Muscular System Lite
			else if (appShortName == "Muscular System Lite")
				Application.OpenURL("market://details?id=com.norlarel.MuscularSystemLite");

			//Skeletal System Lite
			else if (appShortName == "Skeletal System Lite")
				Application.OpenURL("market://details?id=com.norlarel.SkeletalSystemPreview");

			//Brain Lite
			else if (appShortName == "Brain Lite")
				Application.OpenURL("market://details?id=com.norlarel.BrainPreview");

			//Heart Lite
			else if (appShortName == "Heart Lite")
				Application.OpenURL("market://details?id=com.norlarel.HeartPreview");
		}
	}

	/// <summary>
	/// The panel only fades out here and is not deactivated. showHideInterface is called once here,
	/// matching the call in the show path.
	/// </summary>
	public void closeShare()
	{
		sharePanel.GetComponent<Animator>().Play("FadeOut", -1, 0);
		showHideInterface();
		//Hide Interface Button
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonShow", -1, 0);
		interactivity3d = true;
	}



	//////////////////
	//INFO
	/////////////////

	public void showInfo()
	{
		// The panel is activated before its Animator plays, because an Animator on an inactive
		// object does not play.
		infoPanel.SetActive(true);
		interactivity3d = false;
		infoPanel.GetComponent<Animator>().Play("FadeIn", -1, 0);
		showHideInterface();
		//Hide Interface Button
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonHide", -1, 0);
	}
	public void closeInfo()
	{
		infoPanel.GetComponent<Animator>().Play("FadeOut", -1, 0);
		showHideInterface();
		//Hide Interface Button
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonShow", -1, 0);
		interactivity3d = true;
	}

	public void openWebsite()
	{
		Application.OpenURL("http://www.anatomy-atlas.example/");
	}
	public void openFacebookPage()
	{
		Application.OpenURL("http://www.facebook.com/pages/Example-Page/000000000000000");
	}
	public void openYoutubeChannel()
	{
		Application.OpenURL("http://www.youtube.com/channel/YOUR_CHANNEL_ID");
	}



	//////////////////
	//SETTINGS
	/////////////////

	public void showSettings()
	{
		// Same order as the other show methods: activate the panel, block 3D input, then fade in.
		settingsPanel.SetActive(true);
		interactivity3d = false;
		settingsPanel.GetComponent<Animator>().Play("FadeIn", -1, 0);
		showHideInterface();
		//Hide Interface Button
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonHide", -1, 0);
	}

	/// <summary>
	/// color is 1 for grey, 2 for black and 3 for light blue. The value is stored in
	/// backgroundColor even when it is outside 1–3. In that case the camera, the side panels and
	/// the saved preference are left unchanged, and all three buttons stay unselected.
	/// </summary>
	public void chooseBackgroundColor(int color)
	{
		backgroundColor = color;

		// All three buttons are first reset to their plain sprites, so only the branch below that
		// matches marks one button with its _ON sprite.
		backgroundColor1Button.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Color_Grey", typeof(Sprite)) as Sprite;
		backgroundColor2Button.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Color_Black", typeof(Sprite)) as Sprite;
		backgroundColor3Button.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Color_LightBlue", typeof(Sprite)) as Sprite;

		// Each branch sets the camera clear color, swaps the left and right edge sprites to match
		// it, and saves the choice under backgroundColorPref in PlayerPrefs.
		if (backgroundColor == 1)
		{
			Camera.main.backgroundColor = new Color(0.25f, 0.25f, 0.25f);
			GameObject.Find("Left Background Panel").GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/BordoSfuma_SX", typeof(Sprite)) as Sprite;
			GameObject.Find("Right Background Panel").GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/BordoSfuma_DX", typeof(Sprite)) as Sprite;

			PlayerPrefs.SetInt("backgroundColorPref", 1);

			backgroundColor1Button.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Color_Grey_ON", typeof(Sprite)) as Sprite;
		}
		else if (backgroundColor == 2)
		{
			Camera.main.backgroundColor = new Color(0, 0, 0);
			GameObject.Find("Left Background Panel").GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/BordoSfuma_Nero_SX", typeof(Sprite)) as Sprite;
			GameObject.Find("Right Background Panel").GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/BordoSfuma_Nero_DX", typeof(Sprite)) as Sprite;

			PlayerPrefs.SetInt("backgroundColorPref", 2);

			backgroundColor2Button.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Color_Black_ON", typeof(Sprite)) as Sprite;
		}
		else if (backgroundColor == 3)
		{
			Camera.main.backgroundColor = new Color(0.64f, 0.73f, 0.81f);
			GameObject.Find("Left Background Panel").GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/BordoSfuma_Azzurro_SX", typeof(Sprite)) as Sprite;
			GameObject.Find("Right Background Panel").GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/BordoSfuma_Azzurro_DX", typeof(Sprite)) as Sprite;

			PlayerPrefs.SetInt("backgroundColorPref", 3);

			backgroundColor3Button.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/Color_LightBlue_ON", typeof(Sprite)) as Sprite;
		}
	}

	public void closeSettings()
	{
		settingsPanel.GetComponent<Animator>().Play("FadeOut", -1, 0);
		showHideInterface();
		//Hide Interface Button
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonShow", -1, 0);
		interactivity3d = true;
	}



	//////////////////
	//STORE
	/////////////////

	public void showStore()
	{
		//destroy all children of store content panel
		int i;
		//delete all store panels
		for (i = 0; i < storeContentPanel.transform.childCount; i++)
			Destroy(storeContentPanel.transform.GetChild(i).gameObject);

		// Destroy is deferred to the end of the frame, so childCount stays fixed during the loop
		// above and every old child is removed before new ones are added.
		storePanel.SetActive(true);
		interactivity3d = false;

		storePanel.GetComponent<Animator>().Play("FadeIn", -1, 0);
		showHideInterface();

		//Hide Interface Button
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonHide", -1, 0);

		// Each row is an ArrayList: index 0 is the id, 1 the short name, 2–10 the names for it,
		// fr, de, jp, ko, zh, ru, es and pt, and 11 the type ("Full" or "Lite").
		ArrayList appDataArrayList = storeReadDB();

		List<int> appIdArray = new List<int>();
		List<string> appShortNamesArray = new List<string>();
		List<string> appNamesArray = new List<string>();
		List<string> appTypeArray = new List<string>();

		foreach (ArrayList elem in appDataArrayList)
		{
			// Convert.ToInt32 accepts whatever numeric type the row holds for the id.
			int appId = System.Convert.ToInt32(elem[0]);
			string appShortNameElem = (string)elem[1];
			string appName = null;
			// Any language code not listed falls back to the short name at index 1.
			if (languageMain == "it")
				appName = (string)elem[2];
			else if (languageMain == "fr")
				appName = (string)elem[3];
			else if (languageMain == "de")
				appName = (string)elem[4];
			else if (languageMain == "jp")
				appName = (string)elem[5];
			else if (languageMain == "ko")
				appName = (string)elem[6];
			else if (languageMain == "zh")
				appName = (string)elem[7];
			else if (languageMain == "ru")
				appName = (string)elem[8];
			else if (languageMain == "es")
				appName = (string)elem[9];
			else if (languageMain == "pt")
				appName = (string)elem[10];
			else
				appName = (string)elem[1];
			// The four lists are filled in the same order, so index j refers to the same row in
			// each one.
			string appType = (string)elem[11];

			appIdArray.Add(appId);
			appShortNamesArray.Add(appShortNameElem);
			appNamesArray.Add(appName);
			appTypeArray.Add(appType);
		}

		for (int j = 0; j < appShortNamesArray.Count; j++)
		{
			int appIdArrayElement = appIdArray[j];
			string appShortNamesArrayElement = appShortNamesArray[j];
			string appNamesArrayElement = appNamesArray[j];
			string appType_Element = appTypeArray[j];
			// Because && binds tighter than ||, a row is shown if its short name differs from
			// appShortName, or if it is this app's Full row while appVersionType is "Lite". For
			// example, with appShortName "Heart" running Lite, the Heart Full row is shown and the
			// Heart Lite row is skipped.
			Debug.Log("appType : " + appType_Element);

			//show the other apps, and the full version of the current app when running its lite version
			if (appShortNamesArrayElement == appShortName && appType_Element == "Full" && appVersionType == "Lite" || appShortNamesArrayElement != appShortName)
			{
				//Add Prefab Panel as child of Content Panel
				GameObject cloneStoreAppPanel;
				cloneStoreAppPanel = Instantiate(storeAppPanel);
				// SetParent with false keeps the prefab's local layout under the new parent
				// instead of preserving its world position.
				cloneStoreAppPanel.transform.SetParent(storeContentPanel.transform, false);

				GameObject cloneStoreButton;
				cloneStoreButton = Instantiate(storeButton);

				//Assign onClick function to each button
				Button cloneStoreButtonCompleted;
				cloneStoreButtonCompleted = cloneStoreButton.GetComponent<Button>();
				// The click handler is bound to this row's id before the button is parented into
				// the app panel.
				AddListenerOpenAppStore(cloneStoreButtonCompleted, appIdArrayElement);
				// After parenting, the button's Image gets the sprite named by the id. Id 5, for
				// example, loads "UI/Store Images/Store_Img_5".
				cloneStoreButtonCompleted.transform.SetParent(cloneStoreAppPanel.transform, false);

				//Add text button of each button
				cloneStoreButtonCompleted.GetComponent<Image>().sprite = Resources.Load("UI/Store Images/Store_Img_" + appIdArrayElement, typeof(Sprite)) as Sprite;
				Text cloneStoreButtonCompletedText;
				cloneStoreButtonCompletedText = Instantiate(storeButtonText);
				cloneStoreButtonCompletedText.transform.SetParent(cloneStoreButton.transform, false);
				cloneStoreButtonCompletedText.GetComponent<Text>().text = appNamesArrayElement;

				//if it is full version
				if (appType_Element == "Full")
				{
					// Only "Full" and "Lite" rows get a badge text. Rows of any other type show
					// just the name.
					Text cloneStoreFullVersionText;
					cloneStoreFullVersionText = Instantiate(storeFullVersionText);
					cloneStoreFullVersionText.transform.SetParent(cloneStoreButton.transform, false);
				}

				//if it is free version
				else if (appType_Element == "Lite")
				{
					Text cloneStoreFreeAppText;
					cloneStoreFreeAppText = Instantiate(storeFreeAppText);
					cloneStoreFreeAppText.transform.SetParent(cloneStoreButton.transform, false);
				}
			}
		}
	}

	public void closeStore()
	{
		storePanel.GetComponent<Animator>().Play("FadeOut", -1, 0);
		showHideInterface();
		//Hide Interface Button
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonShow", -1, 0);
		interactivity3d = true;
	}

	//Add listeners
	public void AddListenerOpenAppStore(Button button, int appId)
	{
		// Clearing existing listeners first means the button fires only openAppStore, even if the
		// prefab came with handlers.
		button.onClick.RemoveAllListeners();
		// The lambda captures this call's appId parameter, so each button keeps its own id.
		button.onClick.AddListener(() => { openAppStore(appId); });
	}

	public void openAppStore(int appId)
	{
		// appId is the row id passed by showStore. Ids 1–8 map to fixed links, and any other id
		// opens nothing. The brand test works as in shareRateThisApp.
		string deviceModel = SystemInfo.deviceModel;
		string deviceModel_Brand = deviceModel.Substring(0, 6);
		string deviceModel_Brand_Result = deviceModel_Brand.ToLower();

		if (deviceModel_Brand_Result == "amazon")
		{
			//Skeletal System Pro
			if (appId == 1)
				Application.OpenURL("amzn://apps/android?asin=YOUR_SKELETAL_SYSTEM_ASIN");

			//Skeletal System Lite
			else if (appId == 2)
				Application.OpenURL("amzn://apps/android?asin=YOUR_SKELETAL_SYSTEM_LITE_ASIN");

			//Muscular System Pro
			else if (appId == 3)
				Application.OpenURL("amzn://apps/android?asin=");

			//Muscular System Lite
			else if (appId == 4)
				Application.OpenURL("amzn://apps/android?asin=");

			//Brain Pro
			else if (appId == 5)
				Application.OpenURL("amzn://apps/android?asin=YOUR_BRAIN_ASIN");

			//Brain Lite
			else if (appId == 6)
				Application.OpenURL("amzn://apps/android?asin=YOUR_BRAIN_LITE_ASIN");

			//Heart Pro
			else if (appId == 7)
				Application.OpenURL("amzn://apps/android?asin=YOUR_HEART_ASIN");

			//Heart Lite
			else if (appId == 8)
				Application.OpenURL("amzn://apps/android?asin=YOUR_HEART_LITE_ASIN");
		}
		else
		{
			//Skeletal System Pro
			if (appId == 1)
				Application.OpenURL("market://details?id=com.norlarel.SkeletalSystem");

			//Skeletal System Lite
			else if (appId == 2)
				Application.OpenURL("market://details?id=com.norlarel.SkeletalSystemPreview");

			//Muscular System Pro
			else if (appId == 3)
				Application.OpenURL("market://details?id=com.norlarel.MuscularSystem");

			//Muscular System Lite
			else if (appId == 4)
				Application.OpenURL("market://details?id=com.norlarel.MuscularSystemLite");

			//Brain Pro
			else if (appId == 5)
				Application.OpenURL("market://details?id=com.norlarel.Brain");

			//Brain Lite
			else if (appId == 6)
				Application.OpenURL("market://details?id=com.norlarel.BrainPreview");


			//Heart Pro
			else if (appId == 7)
				Application.OpenURL("market://details?id=com.norlarel.Heart");

			//Heart Lite
			else if (appId == 8)
				Application.OpenURL("market://details?id=com.norlarel.HeartPreview");
		}
	}



	//DRAG SPEED FOR TABLET
	public void DragSpeedTouch()
	{
		// temp stays 0 on platforms other than iOS and Android, and on a square screen, where
		// neither orientation branch runs.
		float temp = 0f;
		var dpiScreen = Screen.dpi * 1.00f;
		var actWidth = Screen.width * 1.00f;
		var actHeight = Screen.height * 1.00f;

		//iOS
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Scale is the square root of dpi over the square root of the shorter side, divided by
			// 2500 on iOS or 800 on Android. For example, on Android at dpi 400 in portrait
			// 1080x1920: 20 / 32.86 / 800 ≈ 0.00076. Screen.dpi returns 0 when it is unknown,
			// which makes temp 0.
			if (actWidth < actHeight)
			{
				//PORTRAIT
				temp = Mathf.Sqrt(dpiScreen) / Mathf.Sqrt(actWidth) / 2500;
			}
			else if (actWidth > actHeight)
			{
				//LANDSCAPE
				temp = Mathf.Sqrt(dpiScreen) / Mathf.Sqrt(actHeight) / 2500;
			}
		}

		//Android
		else if (Application.platform == RuntimePlatform.Android)
		{
			if (actWidth < actHeight)
			{
				//PORTRAIT
				temp = Mathf.Sqrt(dpiScreen) / Mathf.Sqrt(actWidth) / 800;
			}
			else if (actWidth > actHeight)
			{
				//LANDSCAPE
				temp = Mathf.Sqrt(dpiScreen) / Mathf.Sqrt(actHeight) / 800;
			}
		}


		Debug.Log("Screen.width: " + Screen.width);

		// Landscape multiplies temp by the aspect ratio, so 1920x1080 with the temp above gives
		// 0.00076 × 1.778 ≈ 0.00135. When width equals height, dragSpeedTouch keeps its previous
		// value.
		if (Screen.width < Screen.height)
			dragSpeedTouch = temp;
		else if (Screen.width > Screen.height)
			dragSpeedTouch = Screen.width * 1.00f / (Screen.height * 1.00f) * temp;
	}



	//POV ZOOM
	public void FramePov(int pov_n, int povButtonN)
	{
		Debug.Log("pov_n: " + pov_n);
		// The target is looked up by name, so pov_n 3 finds "Pov_3". GameObject.Find returns null
		// when no such object exists.
		GameObject pov = GameObject.Find("Pov_" + pov_n);

		// cameraStartPos and the six renderer bound fields are all set before frameItemCamera is
		// called, so they hold this pov's box when it runs.
		cameraStartPos = Camera.main.transform.position;
		maxBoundingBoxX = pov.GetComponent<Renderer>().bounds.max.x;
		minBoundingBoxX = pov.GetComponent<Renderer>().bounds.min.x;
		maxBoundingBoxY = pov.GetComponent<Renderer>().bounds.max.y;
		minBoundingBoxY = pov.GetComponent<Renderer>().bounds.min.y;
		maxBoundingBoxZ = pov.GetComponent<Renderer>().bounds.max.z;
		minBoundingBoxZ = pov.GetComponent<Renderer>().bounds.min.z;


		// enableAllPovButtons runs before the chosen button is changed below, so that change comes
		// last. A povButtonN outside 1–5 changes no button.
		frameItemCamera();
		enableAllPovButtons();

		//Disable the chosen pov button
		if (povButtonN == 1)
		{
			// The chosen button becomes non-interactable, its image is set to white and its label
			// to full alpha.
			povButton1.GetComponent<Button>().interactable = false;
			povButton1.GetComponent<Image>().color = new Color(1, 1, 1);
			// Color is a struct, so the copy is edited and assigned back. Changing the copy alone
			// would not change the label.
			Color povButton1Text_Color = povButton1Text.GetComponent<Text>().color;
			povButton1Text_Color.a = 1;
			povButton1Text.GetComponent<Text>().color = povButton1Text_Color;
		}
		else if (povButtonN == 2)
		{
			povButton2.GetComponent<Button>().interactable = false;
			povButton2.GetComponent<Image>().color = new Color(1, 1, 1);
			Color povButton2Text_Color = povButton2Text.GetComponent<Text>().color;
			povButton2Text_Color.a = 1;
			povButton2Text.GetComponent<Text>().color = povButton2Text_Color;
		}
		else if (povButtonN == 3)
		{
			povButton3.GetComponent<Button>().interactable = false;
			povButton3.GetComponent<Image>().color = new Color(1, 1, 1);
			Color povButton3Text_Color = povButton3Text.GetComponent<Text>().color;
			povButton3Text_Color.a = 1;
			povButton3Text.GetComponent<Text>().color = povButton3Text_Color;
		}
		else if (povButtonN == 4)
		{
			povButton4.GetComponent<Button>().interactable = false;
			povButton4.GetComponent<Image>().color = new Color(1, 1, 1);
			Color povButton4Text_Color = povButton4Text.GetComponent<Text>().color;
			povButton4Text_Color.a = 1;
			povButton4Text.GetComponent<Text>().color = povButton4Text_Color;
		}
		else if (povButtonN == 5)
		{
			povButton5.GetComponent<Button>().interactable = false;
			povButton5.GetComponent<Image>().color = new Color(1, 1, 1);
			Color povButton5Text_Color = povButton5Text.GetComponent<Text>().color;
			povButton5Text_Color.a = 1;
			povButton5Text.GetComponent<Text>().color = povButton5Text_Color;
		}
	}
}
