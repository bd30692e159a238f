/*
 * Handles the choice of secondary language and a few help and share actions for the camera script.
 * changeLanguageSecondary saves the choice in PlayerPrefs and picks a font for detailName2Text
 * from the language and osType. It then dims all eleven secondary flag buttons through
 * turnOffSecondaryLanguageFlagButtons and brightens the chosen one, unless it matches
 * languageMain. showHelp and closeHelp drive helpPanel through its Animator, and the share methods
 * open a share panel or external share pages.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using UnityEngine.UI; // For new UI Text

public partial class Camera_Script : MonoBehaviour
{
	/// <summary>
	/// Only forwards to changeLanguageSecondary, so it has the same effects, including writing the
	/// lang2Pref preference.
	/// </summary>
	public virtual  void  changeLanguageSecondaryLoading(string lang)
{
 changeLanguageSecondary(lang);
}

	/// <summary>
	/// Puts every secondary flag button in its dimmed state: each image gets alpha 0.35 and each
	/// label gets alpha 0.43, with RGB unchanged. Only colours change here; none of the ...ButtonON
	/// booleans are touched.
	/// </summary>
	public virtual  void  turnOffSecondaryLanguageFlagButtons()
{
	float mainFlagButtonAlpha =0.35f;
	// Color is a struct, so this is a copy. The alpha is changed on the copy and then assigned
	// back to the Image; editing the copy alone would leave the button unchanged.
	var mainFlagButtonTempAlpha = latinFlagSecondaryLanguageButton.GetComponent<Image>().color;


	mainFlagButtonTempAlpha.a = mainFlagButtonAlpha;
	latinFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha;

	float mainFlagButtonAlpha2 = 0.35f;
	var mainFlagButtonTempAlpha2 = italianFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha2.a = mainFlagButtonAlpha2;
	italianFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha2;

	float mainFlagButtonAlpha3 = 0.35f;
	var mainFlagButtonTempAlpha3 = englishFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha3.a = mainFlagButtonAlpha3;
	englishFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha3;

	float mainFlagButtonAlpha4 = 0.35f;
	var mainFlagButtonTempAlpha4 = frenchFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha4.a = mainFlagButtonAlpha4;
	frenchFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha4;

	float mainFlagButtonAlpha5 = 0.35f;
	var mainFlagButtonTempAlpha5 = germanFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha5.a = mainFlagButtonAlpha5;
	germanFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha5;

	float mainFlagButtonAlpha6 = 0.35f;
	var mainFlagButtonTempAlpha6 = japaneseFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha6.a = mainFlagButtonAlpha6;
	japaneseFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha6;

	float mainFlagButtonAlpha7 = 0.35f;
	var mainFlagButtonTempAlpha7 = koreanFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha7.a = mainFlagButtonAlpha7;
	koreanFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha7;

	float mainFlagButtonAlpha8 = 0.35f;
	var mainFlagButtonTempAlpha8 = chineseFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha8.a = mainFlagButtonAlpha8;
	chineseFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha8;

	float mainFlagButtonAlpha9 = 0.35f;
	var mainFlagButtonTempAlpha9 = russianFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha9.a = mainFlagButtonAlpha9;
	russianFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha9;

	float mainFlagButtonAlpha10 = 0.35f;
	var mainFlagButtonTempAlpha10 = spanishFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha10.a = mainFlagButtonAlpha10;
	spanishFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha10;


	float mainFlagButtonAlpha11 = 0.35f;
	var mainFlagButtonTempAlpha11 = portugueseFlagSecondaryLanguageButton.GetComponent<Image>().color;
	mainFlagButtonTempAlpha11.a = mainFlagButtonAlpha11;
	portugueseFlagSecondaryLanguageButton.GetComponent<Image>().color = mainFlagButtonTempAlpha11;



	// Labels are dimmed a little less than their images, 0.43 against 0.35, using the same copy,
	// edit and assign-back pattern.
	float mainFlagButtonTextAlpha =0.43f;
	var mainFlagButtonTextTempAlpha = latinFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha.a = mainFlagButtonTextAlpha;
	latinFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha;

	float mainFlagButtonTextAlpha2 = 0.43f;
	var mainFlagButtonTextTempAlpha2 = italianFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha2.a = mainFlagButtonTextAlpha2;
	italianFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha2;

	float mainFlagButtonTextAlpha3 = 0.43f;
	var mainFlagButtonTextTempAlpha3 = englishFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha3.a = mainFlagButtonTextAlpha3;
	englishFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha3;

	float mainFlagButtonTextAlpha4 = 0.43f;
	var mainFlagButtonTextTempAlpha4 = frenchFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha4.a = mainFlagButtonTextAlpha4;
	frenchFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha4;

	float mainFlagButtonTextAlpha5 = 0.43f;
	var mainFlagButtonTextTempAlpha5 = germanFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha5.a = mainFlagButtonTextAlpha5;
	germanFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha5;

	float mainFlagButtonTextAlpha6 = 0.43f;
	var mainFlagButtonTextTempAlpha6 = japaneseFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha6.a = mainFlagButtonTextAlpha6;
	japaneseFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha6;

	float mainFlagButtonTextAlpha7 = 0.43f;
	var mainFlagButtonTextTempAlpha7 = koreanFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha7.a = mainFlagButtonTextAlpha7;
	koreanFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha7;

	float mainFlagButtonTextAlpha8 = 0.43f;
	var mainFlagButtonTextTempAlpha8 = chineseFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha8.a = mainFlagButtonTextAlpha8;
	chineseFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha8;

	float mainFlagButtonTextAlpha9 = 0.43f;
	var mainFlagButtonTextTempAlpha9 = russianFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha9.a = mainFlagButtonTextAlpha9;
	russianFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha9;

	float mainFlagButtonTextAlpha10 = 0.43f;
	var mainFlagButtonTextTempAlpha10 = spanishFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha10.a = mainFlagButtonTextAlpha10;
	spanishFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha10;

	float mainFlagButtonTextAlpha11 = 0.43f;
	var mainFlagButtonTextTempAlpha11 = portugueseFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
	mainFlagButtonTextTempAlpha11.a = mainFlagButtonTextAlpha11;
	portugueseFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mainFlagButtonTextTempAlpha11;


}


	
	/// <summary>
	/// Applies a secondary language given by its display name, such as "Italian". It stores the
	/// name, sets the detail text font, resets all flags to dimmed, then maps the name to a short
	/// code in languageSecondary and lights that language's flag.
	/// </summary>
	public virtual  void  changeLanguageSecondary(string lang)
{
// Saved first and as the raw display name, so the preference holds "Japanese" rather than the
// short code "jp" kept in languageSecondary.
PlayerPrefs.SetString("lang2Pref", lang);
	
		
		// Never stays null past the if chain, because the final else assigns fontArial for any
		// unmatched name.
		Font mFont = null;
		
		// Comparisons are exact and case-sensitive: "latin" matches no branch, so it gets
		// fontArial here and falls to the "en" default in the switch below.
		if(lang == "Latin")
	{
mFont = fontArial;
	}
	else if(lang == "Italian")
	{
mFont = fontArial;
	}
	else if(lang == "French")
	{
mFont = fontArial;
	}
	else if(lang == "German")
	{
mFont = fontArial;
	}
	else if(lang == "Japanese")
	{
// Only the strings "ios" and "android" select platform-specific fonts; any other osType value uses
// fontArial.
if (osType == "ios")
{
mFont = fontJapaneseIos;	
}
else if (osType == "android")
{
mFont = fontJapaneseAndroid;	
}
else // For PC and Mac, we set a font that supports also the Japanese chars
{
mFont = fontArial;

}	
	}
	else if(lang == "Korean")
	{
 if (osType == "ios")
{
mFont = fontKoreanIos;	
}
else if (osType == "android")
{
mFont = fontKoreanAndroid;	
}
else // For PC and Mac, we set a font that supports also the Korean chars
{
mFont = fontArial;

}	
	}
	else if(lang == "Chinese" || lang == "ChineseSimplified")
	{
 // "Chinese" and "ChineseSimplified" share the same fonts here, just as both map to "zh" in the
 // switch.
 if (osType == "ios")
{
mFont = fontChineseIos;	
}
else if (osType == "android")
{
mFont = fontChineseAndroid;	
}
else // For PC and Mac, we set a font that supports also the Chinese chars
{
mFont = fontArial;

}	
	}
	else if(lang == "Russian")
	{
mFont = fontArial;
	}
	else if(lang == "Spanish")
	{
mFont = fontArial;
	}
	else if(lang == "Portuguese")
	{
mFont = fontArial;
	}
	else // English
	{
mFont = fontArial;
	}




        // Only detailName2Text receives the chosen font; no other text object's font is changed
        // here.
        detailName2Text.GetComponent<Text>().font = mFont;



// Dimming every flag before lighting one leaves at most one flag at full alpha, so a previously
// chosen flag does not stay lit.
turnOffSecondaryLanguageFlagButtons();


// Maps the display name to the code stored in languageSecondary. Any unmatched name, for example
// "Klingon", takes the default branch, becoming "en" with the English flag lit.
switch (lang)
{
case "Latin":
// Latin uses the code "latin" instead of a two-letter code, so languageMain must use the same form
// for the comparison below to match.
languageSecondary = "latin";	

 // If the secondary language equals the main one, the flag stays dimmed and its ON flag is not
 // set. For example, with languageMain "it" and lang "Italian", the Italian button keeps alpha
 // 0.35.
 if (languageSecondary != languageMain)
{
latinFlagSecondaryLanguageButtonON = true;
// 1.0 makes the selected flag fully opaque, against 0.35 for the others.
float mFlagButtonAlpha =1.0f;
var mFlagButtonTempAlpha = latinFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha.a = mFlagButtonAlpha;
latinFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha;

float mFlagTextButtonAlpha =1.0f;
var mFlagButtonTextTempAlpha = latinFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha.a = mFlagTextButtonAlpha;
latinFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha;
}	

break;
// Each case below follows the Latin pattern: set the code, then, if it differs from languageMain,
// mark the button ON and raise its image and label alpha to 1.0.
case "Italian":
languageSecondary = "it";

 if (languageSecondary != languageMain)
{
italianFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha1 =1.0f;
var mFlagButtonTempAlpha1 = italianFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha1.a = mFlagButtonAlpha1;
italianFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha1;

float mFlagTextButtonAlpha1 =1.0f;
var mFlagButtonTextTempAlpha1 = italianFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha1.a = mFlagTextButtonAlpha1;
italianFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha1;
}
break;
case "French":
languageSecondary = "fr";

 if (languageSecondary != languageMain)
{
frenchFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha2 =1.0f;
var mFlagButtonTempAlpha2 = frenchFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha2.a = mFlagButtonAlpha2;
frenchFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha2;

float mFlagTextButtonAlpha2 =1.0f;
var mFlagButtonTextTempAlpha2 = frenchFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha2.a = mFlagTextButtonAlpha2;
frenchFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha2;
}

break;
case "German":
languageSecondary = "de";

 if (languageSecondary != languageMain)
{
germanFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha3 =1.0f;
var mFlagButtonTempAlpha3 = germanFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha3.a = mFlagButtonAlpha3;
germanFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha3;

float mFlagTextButtonAlpha3 =1.0f;
var mFlagButtonTextTempAlpha3 = germanFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha3.a = mFlagTextButtonAlpha3;
germanFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha3;
}


break;
case "Japanese":
// Japanese is stored as "jp".
languageSecondary = "jp";

 if (languageSecondary != languageMain)
{
japaneseFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha4 =1.0f;
var mFlagButtonTempAlpha4 = japaneseFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha4.a = mFlagButtonAlpha4;
japaneseFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha4;

float mFlagTextButtonAlpha4 =1.0f;
var mFlagButtonTextTempAlpha4 = japaneseFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha4.a = mFlagTextButtonAlpha4;
japaneseFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha4;
}
			
			break;
case "Korean":
languageSecondary = "ko";

 if (languageSecondary != languageMain)
{
koreanFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha10 =1.0f;
var mFlagButtonTempAlpha10 = koreanFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha10.a = mFlagButtonAlpha10;
koreanFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha10;

float mFlagTextButtonAlpha10 =1.0f;
var mFlagButtonTextTempAlpha10 = koreanFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha10.a = mFlagTextButtonAlpha10;
koreanFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha10;
}

break;
// "Chinese" falls through to the "ChineseSimplified" label, so both names produce "zh" and light
// the same Chinese flag.
case "Chinese":
case "ChineseSimplified":
languageSecondary = "zh";

 if (languageSecondary != languageMain)
{
chineseFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha6 =1.0f;
var mFlagButtonTempAlpha6 = chineseFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha6.a = mFlagButtonAlpha6;
chineseFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha6;

float mFlagTextButtonAlpha6 =1.0f;
var mFlagButtonTextTempAlpha6 = chineseFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha6.a = mFlagTextButtonAlpha6;
chineseFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha6;
}

break;
case "Russian":
languageSecondary = "ru";	

 if (languageSecondary != languageMain)
{
russianFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha7 =1.0f;
var mFlagButtonTempAlpha7 = russianFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha7.a = mFlagButtonAlpha7;
russianFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha7;

float mFlagTextButtonAlpha7 =1.0f;
var mFlagButtonTextTempAlpha7 = russianFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha7.a = mFlagTextButtonAlpha7;
russianFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha7;
}		
break;
case "Spanish":
languageSecondary = "es";	
 if (languageSecondary != languageMain)
{
spanishFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha8 =1.0f;
var mFlagButtonTempAlpha8 = spanishFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha8.a = mFlagButtonAlpha8;
spanishFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha8;

float mFlagTextButtonAlpha8 =1.0f;
var mFlagButtonTextTempAlpha8 = spanishFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha8.a = mFlagTextButtonAlpha8;
spanishFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha8;
}	
break;
case "Portuguese":
languageSecondary = "pt";	
 if (languageSecondary != languageMain)
{
portugueseFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha9 =1.0f;
var mFlagButtonTempAlpha9 = portugueseFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha9.a = mFlagButtonAlpha9;
portugueseFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha9;

float mFlagTextButtonAlpha9 =1.0f;
var mFlagButtonTextTempAlpha9 = portugueseFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha9.a = mFlagTextButtonAlpha9;
portugueseFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha9;
}
break;
// Also catches "English" itself, since no explicit English case exists.
default:
languageSecondary = "en";

 if (languageSecondary != languageMain)
{
englishFlagSecondaryLanguageButtonON = true;
float mFlagButtonAlpha5 =1.0f;
var mFlagButtonTempAlpha5 = englishFlagSecondaryLanguageButton.GetComponent<Image>().color;
mFlagButtonTempAlpha5.a = mFlagButtonAlpha5;
englishFlagSecondaryLanguageButton.GetComponent<Image>().color = mFlagButtonTempAlpha5;

float mFlagTextButtonAlpha5 =1.0f;
var mFlagButtonTextTempAlpha5 = englishFlagSecondaryLanguageButtonText.GetComponent<Text>().color;
mFlagButtonTextTempAlpha5.a = mFlagTextButtonAlpha5;
englishFlagSecondaryLanguageButtonText.GetComponent<Text>().color = mFlagButtonTextTempAlpha5;
}
break;
}








}





/// <summary>
/// Opens the video tutorial page in the external browser or handler chosen by the platform.
/// </summary>
public virtual  void  linkVideoTutorial()
{
Application.OpenURL("http://www.product-site.example/tutorials/muscles-tutorial.php#Muscles-Video");
}

	/// <summary>
	/// Opens the help panel if it is hidden. On touch devices it acts only when the first touch has
	/// reached its Ended phase.
	/// </summary>
	public virtual  void  showHelp()
	{
	if (isTouchDevice == true)
	{
	if (isTouchDevice != true)
	{
	return;
	}
	else if(Input.GetTouch(0).phase == TouchPhase.Ended == false)
	{
	return;
	}
	}
	
	// Acts only when the panel is inactive, so calling again while help is showing does nothing.
	if (!helpPanel.activeSelf){
	helpPanel.SetActive(true);
	helpVisible = true;
	// Passing -1 and 0 replays FadeIn from its start on the default layer, even if it ran before.
	helpPanel.GetComponent<Animator>().Play("FadeIn",-1,0);
	helpButtonPressed = 1;
	// Persists that help has been opened, so the value survives restarts under
	// helpButtonPressedPref.
	PlayerPrefs.SetInt("helpButtonPressedPref", 1);
	// Resets the help button's animation to its first frame and freezes it with speed 0, stopping
	// whatever StartPosition motion it would otherwise run.
	helpButton.GetComponent<Animator>().Play("StartPosition",-1,0);
	helpButton.GetComponent<Animator>().speed = 0;}
  }

	/// <summary>
	/// Starts the fade-out and clears helpVisible, but leaves helpPanel active. While it stays
	/// active, the activeSelf guard in showHelp keeps the panel from opening again.
	/// </summary>
	public virtual  void  closeHelp()
	{
	if (helpPanel.activeSelf == true)
	{
	helpPanel.GetComponent<Animator>().Play("FadeOut",-1,0);
	helpVisible = false;}
	 }

	/// <summary>
	/// Opens the share panel and turns off interactivity3d before fading the panel in.
	/// </summary>
	public virtual  void  showShare()
	{
	sharePanel.SetActive(true);
	interactivity3d = false;
	sharePanel.GetComponent<Animator>().Play("FadeIn",-1,0);
	// The interface is toggled through showHideInterface, and the hide-button animation is then
	// played on the object found by name. GameObject.Find searches the scene on each call and
	// returns only active objects.
	showHideInterface();
	
	(GameObject.Find("Hide Interface Button")).GetComponent<Animator>().Play("HideInterfaceButtonHide",-1,0);
	

	
	 }

	public virtual  void  shareWebsiteOnFacebook()
	{
	// Escapes the site address with EscapeUriString before appending it as the u parameter of the
	// sharer URL, then opens that URL externally.
	Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + (System.Uri.EscapeUriString("www.product-site.example")));
	 }
	
	public virtual  void  shareWebsiteOnTwitter()
	{
	// Builds a status-prefilled link in the same way, with the escaped address as the status text.
	Application.OpenURL("http://twitter.com/home?status=" + (System.Uri.EscapeUriString("www.product-site.example")));
	 }
}
