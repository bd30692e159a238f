/*
 * Handles the anatomy pin groups and the point-of-view (POV) panel, and switches between the
 * systems menu and the 3D menu. The POV path runs from showPovPanel to createPovButtons, which
 * reads rows from povReadDB, fills up to five numbered buttons and wires each one through
 * AddListenerPov. It then resets the orthographic view buttons and marks the current view. Whether
 * the "All" button ended up active decides which one-row or two-row animation both showPovPanel
 * and hidePovPanel play. The pin-group flags set here are shared with the class's other pin code,
 * such as showHidePins and HidePins.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

public partial class Camera_Script : MonoBehaviour
{
	/// <summary>
	/// Looks up the toggle by the name "Group &lt;groupName&gt; Pins Toggle" and updates that
	/// group's flags to match its state. Only the five listed names change any flags. Only "Bones"
	/// also sets pinsBonesEnabled, in both directions.
	/// </summary>
	public virtual void showHideGroupPins(string groupName)
	{
		Toggle toggle = (Toggle)GameObject.Find("Group " + groupName + " Pins Toggle").GetComponent(typeof(Toggle));
		if (toggle.isOn)
		{
			if (groupName == "Bones")
			{
				groupBonesPinsToggleEnabled = true;
				pinsBonesToggleIsOn = true;
				pinsBonesEnabled = true;
			}
			else if (groupName == "Muscles")
			{
				groupMusclesPinsToggleEnabled = true;
				pinsMusclesToggleIsOn = true;
			}
			else if (groupName == "Nerves")
			{
				groupNervesPinsToggleEnabled = true;
				pinsNervesToggleIsOn = true;
			}
			else if (groupName == "Veins")
			{
				groupVeinsPinsToggleEnabled = true;
				pinsVeinsToggleIsOn = true;
			}
			else if (groupName == "Arteries")
			{
				groupArteriesPinsToggleEnabled = true;
				pinsArteriesToggleIsOn = true;
			}
			// pinsVisible is cleared and the pins button is reset to its "show" text and white
			// colour before showHidePins runs. That call therefore always starts from the hidden
			// state, whatever was visible before.
			pinsVisible = false;
			((Text)pinsButton.GetComponentInChildren(typeof(Text))).text = pinsButtonTextShow;
			((Image)pinsButton.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
			showHidePins();
			// The pins button and its text button become interactable when at least one group flag
			// is on. For the five known names the branch above has just set one, so the condition
			// holds. For any other name it depends on the flags left by earlier calls.
			if (pinsBonesToggleIsOn || pinsMusclesToggleIsOn || pinsNervesToggleIsOn || pinsVeinsToggleIsOn || pinsArteriesToggleIsOn)
			{
				((Selectable)pinsButton.GetComponent(typeof(Button))).interactable = true;
				((Selectable)pinsButtonText.GetComponent(typeof(Button))).interactable = true;
			}
		}
		else
		{
			// Switching a group off deactivates each pin and disables the collider on the disc
			// with the same index. Each disc array must therefore be at least as long as its pin
			// array.
			if (groupName == "Bones")
			{
				for (int i = 0; i < pinsBonesArray.Length; i++)
				{
					pinsBonesArray[i].SetActive(false);
					pinsBonesDiscArray[i].GetComponent<Collider>().enabled = false;
				}
				groupBonesPinsToggleEnabled = false;
				pinsBonesToggleIsOn = false;
				pinsBonesEnabled = false;
			}
			else if (groupName == "Muscles")
			{
				for (int i = 0; i < pinsMusclesArray.Length; i++)
				{
					pinsMusclesArray[i].SetActive(false);
					pinsMusclesDiscArray[i].GetComponent<Collider>().enabled = false;
				}
				groupMusclesPinsToggleEnabled = false;
				pinsMusclesToggleIsOn = false;
			}
			else if (groupName == "Nerves")
			{
				for (int i = 0; i < pinsNervesArray.Length; i++)
				{
					pinsNervesArray[i].SetActive(false);
					pinsNervesDiscArray[i].GetComponent<Collider>().enabled = false;
				}
				groupNervesPinsToggleEnabled = false;
				pinsNervesToggleIsOn = false;
			}
			else if (groupName == "Veins")
			{
				for (int i = 0; i < pinsVeinsArray.Length; i++)
				{
					pinsVeinsArray[i].SetActive(false);
					pinsVeinsDiscArray[i].GetComponent<Collider>().enabled = false;
				}
				groupVeinsPinsToggleEnabled = false;
				pinsVeinsToggleIsOn = false;
			}
			else if (groupName == "Arteries")
			{
				for (int i = 0; i < pinsArteriesArray.Length; i++)
				{
					pinsArteriesArray[i].SetActive(false);
					pinsArteriesDiscArray[i].GetComponent<Collider>().enabled = false;
				}
				groupArteriesPinsToggleEnabled = false;
				pinsArteriesToggleIsOn = false;
			}
			// The buttons are disabled only when all five group flags are off. For example,
			// turning off Bones while Nerves is still on leaves them enabled.
			if (!pinsBonesToggleIsOn && !pinsMusclesToggleIsOn && !pinsNervesToggleIsOn && !pinsVeinsToggleIsOn && !pinsArteriesToggleIsOn)
			{
				((Selectable)pinsButton.GetComponent(typeof(Button))).interactable = false;
				((Selectable)pinsButtonText.GetComponent(typeof(Button))).interactable = false;
			}
		}
	}

	/// <summary>
	/// A string value is returned as it is. Any other value goes through the Boo runtime coercion
	/// to string.
	/// </summary>
	private static string CoerceToString(object value)
	{
		return (string)(!(value is string) ? RuntimeServices.Coerce(value, typeof(string)) : value);
	}

	public virtual void createPovButtons()
	{
		// All six POV buttons are hidden first. This keeps buttons from an earlier call, with more
		// rows, from staying visible.
		povPanel.SetActive(true);
		povButtonAll.SetActive(false);
		povButton1.SetActive(false);
		povButton2.SetActive(false);
		povButton3.SetActive(false);
		povButton4.SetActive(false);
		povButton5.SetActive(false);
		// Each row is expected to hold the POV number in column 0, a default label in column 1,
		// and localized labels in columns 2 to 10.
		ArrayList povArrayList = povReadDB();
		int povButtonN = 0;
		// The "All" button is shown only when at least one row exists. The show and hide methods
		// later read its activeSelf to pick an animation.
		if (povArrayList.Count > 0)
		{
			povButtonAll.SetActive(true);
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(povArrayList);
			while (enumerator.MoveNext())
			{
				ArrayList povRow = (ArrayList)((!(enumerator.Current is ArrayList)) ? RuntimeServices.Coerce(enumerator.Current, typeof(ArrayList)) : enumerator.Current);
				int povNumber = RuntimeServices.UnboxInt32(povRow[0]);
				UnityRuntimeServices.Update(enumerator, povRow);
				string povLabel = null;
				int index;
				// Maps the language code to a label column; for example, "de" reads column 4. Any
				// code not listed falls back to column 1.
				if (languageMain == "it")
				{
					index = 2;
				}
				else if (languageMain == "fr")
				{
					index = 3;
				}
				else if (languageMain == "de")
				{
					index = 4;
				}
				else if (languageMain == "jp")
				{
					index = 5;
				}
				else if (languageMain == "ko")
				{
					index = 6;
				}
				else if (languageMain == "zh")
				{
					index = 7;
				}
				else if (languageMain == "ru")
				{
					index = 8;
				}
				else if (languageMain == "es")
				{
					index = 9;
				}
				else if (languageMain == "pt")
				{
					index = 10;
				}
				else
				{
					index = 1;
				}
				povLabel = CoerceToString(povRow[index]);
				UnityRuntimeServices.Update(enumerator, povRow);
				// povButtonN counts the rows read so far, and only counts 1 to 5 have a button.
				// With seven rows, buttons 1–5 are filled and rows 6 and 7 are read but not shown.
				povButtonN++;
				if (povButtonN == 1)
				{
					// The icon path is built from the POV number, so number 12 loads "UI/Pov
					// Icons/pov_icon_12". If no Sprite exists at that path, the "as" cast leaves
					// the sprite null.
					povButton1.SetActive(true);
					((Image)povButton1.GetComponent(typeof(Image))).sprite = Resources.Load("UI/Pov Icons/pov_icon_" + povNumber, typeof(Sprite)) as Sprite;
					((Text)povButton1Text.GetComponent(typeof(Text))).text = povLabel;
					AddListenerPov((Button)povButton1.GetComponent(typeof(Button)), povNumber, 1);
				}
				else if (povButtonN == 2)
				{
					povButton2.SetActive(true);
					((Image)povButton2.GetComponent(typeof(Image))).sprite = Resources.Load("UI/Pov Icons/pov_icon_" + povNumber, typeof(Sprite)) as Sprite;
					((Text)povButton2Text.GetComponent(typeof(Text))).text = povLabel;
					AddListenerPov((Button)povButton2.GetComponent(typeof(Button)), povNumber, 2);
				}
				else if (povButtonN == 3)
				{
					povButton3.SetActive(true);
					((Image)povButton3.GetComponent(typeof(Image))).sprite = Resources.Load("UI/Pov Icons/pov_icon_" + povNumber, typeof(Sprite)) as Sprite;
					((Text)povButton3Text.GetComponent(typeof(Text))).text = povLabel;
					AddListenerPov((Button)povButton3.GetComponent(typeof(Button)), povNumber, 3);
				}
				else if (povButtonN == 4)
				{
					povButton4.SetActive(true);
					((Image)povButton4.GetComponent(typeof(Image))).sprite = Resources.Load("UI/Pov Icons/pov_icon_" + povNumber, typeof(Sprite)) as Sprite;
					((Text)povButton4Text.GetComponent(typeof(Text))).text = povLabel;
					AddListenerPov((Button)povButton4.GetComponent(typeof(Button)), povNumber, 4);
				}
				else if (povButtonN == 5)
				{
					povButton5.SetActive(true);
					((Image)povButton5.GetComponent(typeof(Image))).sprite = Resources.Load("UI/Pov Icons/pov_icon_" + povNumber, typeof(Sprite)) as Sprite;
					((Text)povButton5Text.GetComponent(typeof(Text))).text = povLabel;
					AddListenerPov((Button)povButton5.GetComponent(typeof(Button)), povNumber, 5);
				}
			}
		}
		// Every orthographic button is reset first. Then only the first true view flag, in the
		// order ant, pos, lat, med, sup, inf, gets its button made non-interactable with a white
		// background.
		enableAllPovOrthoButtons();
		if (antView)
		{
			((Selectable)povAntButton.GetComponent(typeof(Button))).interactable = false;
			((Image)povAntButton.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
			((Text)povAntButtonText.GetComponent(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		}
		else if (posView)
		{
			((Selectable)povPosButton.GetComponent(typeof(Button))).interactable = false;
			((Image)povPosButton.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
			((Text)povPosButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		}
		else if (latView)
		{
			((Selectable)povLatButton.GetComponent(typeof(Button))).interactable = false;
			((Image)povLatButton.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
			((Text)povLatButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		}
		else if (medView)
		{
			((Selectable)povMedButton.GetComponent(typeof(Button))).interactable = false;
			((Image)povMedButton.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
			((Text)povMedButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		}
		else if (supView)
		{
			((Selectable)povSupButton.GetComponent(typeof(Button))).interactable = false;
			((Image)povSupButton.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
			((Text)povSupButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		}
		else if (infView)
		{
			((Selectable)povInfButton.GetComponent(typeof(Button))).interactable = false;
			((Image)povInfButton.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
			((Text)povInfButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		}
	}

	/// <summary>
	/// Wraps the POV number and the button slot in a FramePovState and binds a FramePovAction to
	/// the click. RemoveAllListeners runs first so that rebuilding the panel does not stack several
	/// handlers on the same button. It clears only listeners added from script.
	/// </summary>
	public virtual void AddListenerPov(Button button, int pov_numb, int povButtonN)
	{
		Camera_Script.FramePovState selection = new Camera_Script.FramePovState();
		selection.firstValue = pov_numb;
		selection.secondValue = povButtonN;
		button.onClick.RemoveAllListeners();
		button.onClick.AddListener(new UnityEngine.Events.UnityAction(new Camera_Script.FramePovAction(this, selection).Invoke));
	}

	public virtual void showPovPanel()
	{
		// The buttons are built first because the animation choice below reads
		// povButtonAll.activeSelf, which createPovButtons sets.
		createPovButtons();
		// On touch devices with deviceSize below 5.2, every Text under "POV Row 2 Panel" is
		// disabled, leaving those buttons without labels.
		if (isTouchDevice && !(deviceSize >= 5.2f))
		{
			Component[] texts = GameObject.Find("POV Row 2 Panel").GetComponentsInChildren(typeof(Text));
			for (int i = 0; i < texts.Length; i++)
			{
				((Text)texts[i]).enabled = false;
			}
		}
		// The two-row clip plays when the database returned at least one row. Otherwise the
		// one-row clip plays. Each clip restarts from time 0 on the default layer.
		if (povButtonAll.activeSelf)
		{
			((Animator)povPanel.GetComponent(typeof(Animator))).Play("POVPanelShow2Rows", -1, 0f);
		}
		else
		{
			((Animator)povPanel.GetComponent(typeof(Animator))).Play("POVPanelShow1Row", -1, 0f);
		}
		// Toggles the rest of the interface and hides the "Hide Interface Button" while the panel
		// is open.
		showHideInterface();
		((Animator)GameObject.Find("Hide Interface Button").GetComponent(typeof(Animator))).Play("HideInterfaceButtonHide", -1, 0f);
	}

	/// <summary>
	/// Mirrors showPovPanel and picks the clip from the same povButtonAll.activeSelf. The state
	/// must not change between show and hide, or the hide clip will not match the layout that was
	/// shown.
	/// </summary>
	public virtual void hidePovPanel()
	{
		if (povButtonAll.activeSelf)
		{
			((Animator)povPanel.GetComponent(typeof(Animator))).Play("POVPanelHide2Rows", -1, 0f);
		}
		else
		{
			((Animator)povPanel.GetComponent(typeof(Animator))).Play("POVPanelHide1Row", -1, 0f);
		}
		showHideInterface();
		((Animator)GameObject.Find("Hide Interface Button").GetComponent(typeof(Animator))).Play("HideInterfaceButtonShow", -1, 0f);
	}

	/// <summary>
	/// Makes the "All" button and the five numbered buttons interactable. The "All" text colour is
	/// replaced outright, while each numbered text keeps its RGB and only its alpha is set to 0.59.
	/// </summary>
	public virtual void enableAllPovButtons()
	{
		((Selectable)povButtonAll.GetComponent(typeof(Button))).interactable = true;
		((Image)povButtonAll.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
		((Text)povButtonAllText.GetComponent(typeof(Text))).color = new Color(0.2f, 0.2f, 0.2f, 0.59f);
		((Selectable)povButton1.GetComponent(typeof(Button))).interactable = true;
		((Image)povButton1.GetComponent(typeof(Image))).color = new Color(0.74f, 0.74f, 0.74f);
		// Color is a struct, so the property's value is copied, its alpha changed, and then
		// assigned back. Setting .a directly on the property would not change the Text.
		Color color = ((Text)povButton1Text.GetComponent(typeof(Text))).color;
		color.a = 0.59f;
		((Text)povButton1Text.GetComponent(typeof(Text))).color = color;
		((Selectable)povButton2.GetComponent(typeof(Button))).interactable = true;
		((Image)povButton2.GetComponent(typeof(Image))).color = new Color(0.74f, 0.74f, 0.74f);
		color = ((Text)povButton2Text.GetComponent(typeof(Text))).color;
		color.a = 0.59f;
		((Text)povButton2Text.GetComponent(typeof(Text))).color = color;
		((Selectable)povButton3.GetComponent(typeof(Button))).interactable = true;
		((Image)povButton3.GetComponent(typeof(Image))).color = new Color(0.74f, 0.74f, 0.74f);
		color = ((Text)povButton3Text.GetComponent(typeof(Text))).color;
		color.a = 0.59f;
		((Text)povButton3Text.GetComponent(typeof(Text))).color = color;
		((Selectable)povButton4.GetComponent(typeof(Button))).interactable = true;
		((Image)povButton4.GetComponent(typeof(Image))).color = new Color(0.74f, 0.74f, 0.74f);
		color = ((Text)povButton4Text.GetComponent(typeof(Text))).color;
		color.a = 0.59f;
		((Text)povButton4Text.GetComponent(typeof(Text))).color = color;
		((Selectable)povButton5.GetComponent(typeof(Button))).interactable = true;
		((Image)povButton5.GetComponent(typeof(Image))).color = new Color(0.74f, 0.74f, 0.74f);
		color = ((Text)povButton5Text.GetComponent(typeof(Text))).color;
		color.a = 0.59f;
		((Text)povButton5Text.GetComponent(typeof(Text))).color = color;
	}

	/// <summary>
	/// Restores all six orthographic buttons to interactable, with a 0.84 grey background and dark
	/// text. createPovButtons relies on this reset before it marks the current view.
	/// </summary>
	public virtual void enableAllPovOrthoButtons()
	{
		((Selectable)povAntButton.GetComponent(typeof(Button))).interactable = true;
		((Image)povAntButton.GetComponent(typeof(Image))).color = new Color(0.84f, 0.84f, 0.84f);
		((Text)povAntButtonText.GetComponent(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		((Selectable)povPosButton.GetComponent(typeof(Button))).interactable = true;
		((Image)povPosButton.GetComponent(typeof(Image))).color = new Color(0.84f, 0.84f, 0.84f);
		((Text)povPosButtonText.GetComponent(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		((Selectable)povLatButton.GetComponent(typeof(Button))).interactable = true;
		((Image)povLatButton.GetComponent(typeof(Image))).color = new Color(0.84f, 0.84f, 0.84f);
		((Text)povLatButtonText.GetComponent(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		((Selectable)povMedButton.GetComponent(typeof(Button))).interactable = true;
		((Image)povMedButton.GetComponent(typeof(Image))).color = new Color(0.84f, 0.84f, 0.84f);
		((Text)povMedButtonText.GetComponent(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		((Selectable)povSupButton.GetComponent(typeof(Button))).interactable = true;
		((Image)povSupButton.GetComponent(typeof(Image))).color = new Color(0.84f, 0.84f, 0.84f);
		((Text)povSupButtonText.GetComponent(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
		((Selectable)povInfButton.GetComponent(typeof(Button))).interactable = true;
		((Image)povInfButton.GetComponent(typeof(Image))).color = new Color(0.84f, 0.84f, 0.84f);
		((Text)povInfButtonText.GetComponent(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
	}

	public virtual void showMenuSystems()
	{
		// Region is tested with Unity's object-to-bool conversion. When it holds, all pin
		// visibility, group flags and selection ids are reset before the systems menu appears.
		if ((bool)Region)
		{
			unhideAll();
			// Pin scaling updates are stopped and pinsVisible is cleared before HidePins, so the
			// pins button reads "show" again.
			updatePinScaling = false;
			pinsVisible = false;
			((Text)pinsButton.GetComponentInChildren(typeof(Text))).text = pinsButtonTextShow;
			((Image)pinsButton.GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f);
			HidePins();
			groupBonesPinsToggleEnabled = false;
			groupMusclesPinsToggleEnabled = false;
			groupNervesPinsToggleEnabled = false;
			groupVeinsPinsToggleEnabled = false;
			groupArteriesPinsToggleEnabled = false;
			bones_group = false;
			muscles_group = false;
			nerves_group = false;
			veins_group = false;
			arteries_group = false;
			// Group, model and pin ids all return to 0, so no earlier selection survives the
			// switch of menus.
			modelGroupId = 0;
			selectedModelId = 0;
			selectedPinId = 0;
		}
		menuSystems.SetActive(true);
		menu3D.SetActive(false);
		centerObj.SetActive(false);
		menuSystemsVisible = true;
		menu3DVisible = false;
		// A regionId of 0 selects a default region. That default is 1, except when appShortName is
		// "Muscular System" and appVersionType is "Lite", which use region 3. Any other value
		// reopens the stored region.
		if (regionId == 0)
		{
			if (appShortName == "Muscular System")
			{
				if (appVersionType == "Lite")
				{
					chooseRegion(3);
				}
				else
				{
					chooseRegion(1);
				}
			}
			else
			{
				chooseRegion(1);
			}
		}
		else
		{
			chooseRegion(regionId);
		}
	}

	/// <summary>
	/// Reverses the menu switch made by showMenuSystems: it shows the 3D menu again and reactivates
	/// centerObj, which showMenuSystems deactivated.
	/// </summary>
	public virtual void closeMenuSystems()
	{
		hideMenuSystems();
		showMenu3D();
		centerObj.SetActive(true);
	}
}
