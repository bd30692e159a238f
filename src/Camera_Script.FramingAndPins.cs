/*
 * Isolates a selected model and frames the camera on it, and shows or hides the annotation pins of
 * each model group. FrameItem copies the selected renderer's bounds into shared bounding-box
 * fields that frameItemCamera reads. It then deactivates other visible models, disables colliders
 * on other hidden-array models, and re-enables only the selected group's pins. ShowPins, HidePins
 * and showHidePins share the pinsVisible, pinSelected, itemSolo and modelGroupIdIsolated state.
 * ShowPins picks pin groups by toggles when not solo, and by the isolated group when solo.
 * hideSelected deactivates one selected model and records its names in two lists.
 */
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.EventSystems;
using UI = UnityEngine.UI;
using UnityScript.Lang;

public partial class Camera_Script : MonoBehaviour
{
	/// <summary>
	/// The isolation branch runs when an item is selected and not solo. Otherwise, if a pin is
	/// selected, a fixed cube of ±0.7 on each axis is framed. If neither holds, only the POV
	/// buttons are enabled and cameraStartPos is set.
	/// </summary>
	public virtual void FrameItem()
	{
		enableAllPovButtons();
		// frameItemCamera overwrites this value again at its end, after any camera move.
		cameraStartPos = Camera.main.transform.position;
		// Isolation happens only once; while solo, a call reaches the pin branch only if a pin
		// is selected.
		if (itemSelected && !itemSolo)
		{
			// ShowPins reads modelGroupIdIsolated while itemSolo is true, so it must be set before
			// showHidePins runs below.
			modelGroupIdIsolated = modelGroupId;
			// The bounds are world-space values from the renderer on the collider hit by the
			// raycast, so hit must still refer to the selected object.
			maxBoundingBoxX = hit.collider.GetComponent<Renderer>().bounds.max.x;
			minBoundingBoxX = hit.collider.GetComponent<Renderer>().bounds.min.x;
			maxBoundingBoxY = hit.collider.GetComponent<Renderer>().bounds.max.y;
			minBoundingBoxY = hit.collider.GetComponent<Renderer>().bounds.min.y;
			maxBoundingBoxZ = hit.collider.GetComponent<Renderer>().bounds.max.z;
			minBoundingBoxZ = hit.collider.GetComponent<Renderer>().bounds.min.z;
			// frameItemCamera reads the six bounding-box fields, so they must all be assigned
			// before this call.
			frameItemCamera();
			// Setting itemSolo switches ShowPins to choosing pins by modelGroupIdIsolated rather
			// than by the toggles.
			itemSolo = true;
			allFramed = false;
			selectedWithDoubleClick = true;
			musclesLayersModeButton.GetComponent<UI.Button>().interactable = false;
			// Color is a struct, so a copy is taken, its alpha is set to 0.2 and the copy is
			// assigned back; changing the copy alone would leave the text unchanged.
			Color color = musclesLayersModeButtonText.GetComponent<UI.Text>().color;
			color.a = 0.2f;
			musclesLayersModeButtonText.GetComponent<UI.Text>().color = color;
			musclesLayerMoreButton.GetComponent<UI.Button>().interactable = false;
			musclesLayerLessButton.GetComponent<UI.Button>().interactable = false;
			unhideAllButton.GetComponent<UI.Button>().interactable = true;
			unhideAllButtonText.GetComponent<UI.Button>().interactable = true;
			hideButton.GetComponent<UI.Button>().interactable = false;
			hideButtonText.GetComponent<UI.Button>().interactable = false;
			int i = default(int);
			// Bones models are hidden only when the selection is in group 1, while the other four
			// visible arrays are filtered for every group; names are matched against
			// selectedModelName by exact string equality.
			if (modelGroupId == 1)
			{
				i = 0;
				while (i < bonesModelsVisibleArray.Length)
				{
					string name = bonesModelsVisibleArray[i].name;
					if (name != selectedModelName)
					{
						bonesModelsVisibleArray[i].SetActive(false);
					}
					i++;
				}
			}
			i = 0;
			while (i < musclesModelsVisibleArray.Length)
			{
				string name = musclesModelsVisibleArray[i].name;
				if (name != selectedModelName)
				{
					musclesModelsVisibleArray[i].SetActive(false);
				}
				i++;
			}
			i = 0;
			while (i < nervesModelsVisibleArray.Length)
			{
				string name = nervesModelsVisibleArray[i].name;
				if (name != selectedModelName)
				{
					nervesModelsVisibleArray[i].SetActive(false);
				}
				i++;
			}
			i = 0;
			while (i < veinsModelsVisibleArray.Length)
			{
				string name = veinsModelsVisibleArray[i].name;
				if (name != selectedModelName)
				{
					veinsModelsVisibleArray[i].SetActive(false);
				}
				i++;
			}
			i = 0;
			while (i < arteriesModelsVisibleArray.Length)
			{
				string name = arteriesModelsVisibleArray[i].name;
				if (name != selectedModelName)
				{
					arteriesModelsVisibleArray[i].SetActive(false);
				}
				i++;
			}
			if (modelGroupId == 1)
			{
				i = 0;
				while (i < bonesModelsHiddenArray.Length)
				{
					string name = bonesModelsHiddenArray[i].name;
					// The name is the first five characters of colliderName, then "H", then
					// selectedModelIdString; Substring throws if colliderName has fewer than five
					// characters.
					string hiddenName = colliderName.Substring(0, 5) + "H" + selectedModelIdString;
					if (name != hiddenName)
					{
						// Only the colliders are disabled here and the objects stay active, so
						// raycasts can reach just the selected item's hidden counterpart.
						bonesModelsHiddenArray[i].GetComponent<Collider>().enabled = false;
					}
					i++;
				}
			}
			i = 0;
			while (i < musclesModelsHiddenArray.Length)
			{
				string name = musclesModelsHiddenArray[i].name;
				string hiddenName = colliderName.Substring(0, 5) + "H" + selectedModelIdString;
				if (name != hiddenName)
				{
					musclesModelsHiddenArray[i].GetComponent<Collider>().enabled = false;
				}
				i++;
			}
			i = 0;
			while (i < nervesModelsHiddenArray.Length)
			{
				string name = nervesModelsHiddenArray[i].name;
				string hiddenName = colliderName.Substring(0, 5) + "H" + selectedModelIdString;
				if (name != hiddenName)
				{
					nervesModelsHiddenArray[i].GetComponent<Collider>().enabled = false;
				}
				i++;
			}
			i = 0;
			while (i < veinsModelsHiddenArray.Length)
			{
				string name = veinsModelsHiddenArray[i].name;
				string hiddenName = colliderName.Substring(0, 5) + "H" + selectedModelIdString;
				if (name != hiddenName)
				{
					veinsModelsHiddenArray[i].GetComponent<Collider>().enabled = false;
				}
				i++;
			}
			i = 0;
			while (i < arteriesModelsHiddenArray.Length)
			{
				string name = arteriesModelsHiddenArray[i].name;
				string hiddenName = colliderName.Substring(0, 5) + "H" + selectedModelIdString;
				if (name != hiddenName)
				{
					arteriesModelsHiddenArray[i].GetComponent<Collider>().enabled = false;
				}
				i++;
			}
			// HidePins deactivates every pin of all five groups, restores their colors and clears
			// pinSelected, so the group loops below start from nothing shown.
			HidePins();
			// The button stays disabled unless at least one pin of the selected group is active in
			// the hierarchy; activeInHierarchy is false when a parent is inactive, even after
			// SetActive(true).
			pinsButton.GetComponent<UI.Button>().interactable = false;
			pinsButtonText.GetComponent<UI.Button>().interactable = false;
			// Each group id selects one pair of pin and disc arrays, indexed by the same i, so
			// each disc array must be at least as long as its pin array.
			if (modelGroupId == 1)
			{
				i = 0;
				while (i < pinsBonesArray.Length)
				{
					pinsBonesArray[i].SetActive(true);
					pinsBonesDiscArray[i].GetComponent<Collider>().enabled = true;
					if (pinsBonesArray[i].activeInHierarchy)
					{
						pinsButton.GetComponent<UI.Button>().interactable = true;
						pinsButtonText.GetComponent<UI.Button>().interactable = true;
					}
					i++;
				}
			}
			if (modelGroupId == 2)
			{
				i = 0;
				while (i < pinsMusclesArray.Length)
				{
					pinsMusclesArray[i].SetActive(true);
					pinsMusclesDiscArray[i].GetComponent<Collider>().enabled = true;
					if (pinsMusclesArray[i].activeInHierarchy)
					{
						pinsButton.GetComponent<UI.Button>().interactable = true;
						pinsButtonText.GetComponent<UI.Button>().interactable = true;
					}
					i++;
				}
			}
			if (modelGroupId == 6)
			{
				i = 0;
				while (i < pinsNervesArray.Length)
				{
					pinsNervesArray[i].SetActive(true);
					pinsNervesDiscArray[i].GetComponent<Collider>().enabled = true;
					if (pinsNervesArray[i].activeInHierarchy)
					{
						pinsButton.GetComponent<UI.Button>().interactable = true;
						pinsButtonText.GetComponent<UI.Button>().interactable = true;
					}
					i++;
				}
			}
			if (modelGroupId == 4)
			{
				i = 0;
				while (i < pinsVeinsArray.Length)
				{
					pinsVeinsArray[i].SetActive(true);
					pinsVeinsDiscArray[i].GetComponent<Collider>().enabled = true;
					if (pinsVeinsArray[i].activeInHierarchy)
					{
						pinsButton.GetComponent<UI.Button>().interactable = true;
						pinsButtonText.GetComponent<UI.Button>().interactable = true;
					}
					i++;
				}
			}
			if (modelGroupId == 5)
			{
				i = 0;
				while (i < pinsArteriesArray.Length)
				{
					pinsArteriesArray[i].SetActive(true);
					pinsArteriesDiscArray[i].GetComponent<Collider>().enabled = true;
					if (pinsArteriesArray[i].activeInHierarchy)
					{
						pinsButton.GetComponent<UI.Button>().interactable = true;
						pinsButtonText.GetComponent<UI.Button>().interactable = true;
					}
					i++;
				}
			}
			// Calling the toggle only when pins are hidden guarantees it takes its show path,
			// which sets updatePinScaling and calls ShowPins for the isolated group.
			if (!pinsVisible)
			{
				showHidePins();
			}
			if (modelGroupId == 1 && bonesExtraPins != null)
			{
				bonesExtraPins.SetActive(false);
			}
		}
		else if (pinSelected)
		{
			// This branch changes no model visibility and leaves itemSolo as it is; it only frames
			// the fixed box.
			maxBoundingBoxX = 0.7f;
			minBoundingBoxX = -0.7f;
			maxBoundingBoxY = 0.7f;
			minBoundingBoxY = -0.7f;
			maxBoundingBoxZ = 0.7f;
			minBoundingBoxZ = -0.7f;
			frameItemCamera();
			allFramed = false;
			selectedWithDoubleClick = true;
		}
	}

	/// <summary>
	/// Derives the horizontal angle as 2·atan(tan(vFOV/2)·aspect); for example, vFOV 60° and aspect
	/// 16/9 give tan 30° ≈ 0.577, times 1.778 ≈ 1.026, atan ≈ 45.7°, so hFOV ≈ 91.5°.
	/// </summary>
	public virtual void calculateFOV()
	{
		vFOV = Camera.main.fieldOfView;
		vFOVInRads = vFOV * Mathf.Deg2Rad;
		hFOVInRads = 2f * Mathf.Atan(Mathf.Tan(vFOVInRads / 2f) * Camera.main.aspect);
		hFOV = hFOVInRads * Mathf.Rad2Deg;
	}

	public virtual void frameItemCamera()
	{
		cameraFrameItemX = (maxBoundingBoxX + minBoundingBoxX) / 2f;
		cameraFrameItemY = (maxBoundingBoxY + minBoundingBoxY) / 2f;
		// Each extent is half the box size on that axis plus boundingBoxMargin.
		itemHorizExtent = maxBoundingBoxX - cameraFrameItemX + boundingBoxMargin;
		itemVertExtent = maxBoundingBoxY - cameraFrameItemY + boundingBoxMargin;
		calculateFOV();
		float width = Screen.width;
		float height = Screen.height;
		// If the item's extent ratio is at most the screen's, height limits: distance = vertExtent
		// / tan(vFOV/2), else horizontal. Half the depth is added and the sum negated. For
		// example, the ±0.7 box with a margin of 0.1 has extents 0.8, ratio 1 ≤ 16/9, and vFOV
		// 60°: 0.8/0.577 + 0.7 ≈ 2.09, so cameraPosZ ≈ -2.09.
		cameraPosZ = ((!(itemHorizExtent / itemVertExtent <= width / height)) ? (0f - (itemHorizExtent * (1f / Mathf.Tan(hFOV / 2f * Mathf.Deg2Rad)) + Mathf.Abs((maxBoundingBoxZ - minBoundingBoxZ) / 2f))) : (0f - (itemVertExtent * (1f / Mathf.Tan(vFOV / 2f * Mathf.Deg2Rad)) + Mathf.Abs((maxBoundingBoxZ - minBoundingBoxZ) / 2f))));
		// With regionsIndex set, the object's rotation is reset and the camera jumps at once;
		// otherwise only framingItem is set and the camera is not moved here.
		if (regionsIndex)
		{
			ObjRotation_Script.xRotation = 0;
			ObjRotation_Script.yRotation = 0;
			centerObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			Camera.main.transform.position = new Vector3(cameraFrameItemX, cameraFrameItemY, cameraPosZ);
		}
		else
		{
			framingItem = true;
		}
		// The box center is placed on DummyCenterObj and copied to RelativeCenterObj before
		// centerToRelativeCenterObj runs.
		Vector3 position = new Vector3((maxBoundingBoxX + minBoundingBoxX) / 2f, (maxBoundingBoxY + minBoundingBoxY) / 2f, (maxBoundingBoxZ + minBoundingBoxZ) / 2f);
		GameObject.Find("DummyCenterObj").transform.position = position;
		GameObject.Find("RelativeCenterObj").transform.position = GameObject.Find("DummyCenterObj").transform.position;
		centerToRelativeCenterObj();
		// DummyCenterObj then takes the camera's current x and y with z set to 0. Each axis is
		// written back separately because transform.position returns a copy. When regionsIndex is
		// false, these are the camera's coordinates before any framing move.
		Vector3 dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
		dummyPosition.x = Camera.main.transform.position.x;
		GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
		dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
		dummyPosition.y = Camera.main.transform.position.y;
		GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
		dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
		dummyPosition.z = 0;
		GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
		cameraStartPos = Camera.main.transform.position;
	}

	/// <summary>
	/// Pins are activated and their disc colliders enabled without hiding others first, so callers
	/// wanting only one set call HidePins beforehand.
	/// </summary>
	public virtual void ShowPins()
	{
		int i = default(int);
		if (!itemSolo)
		{
			if (pinsBonesToggleIsOn)
			{
				i = 0;
				while (i < pinsBonesArray.Length)
				{
					pinsBonesArray[i].SetActive(true);
					pinsBonesDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
			if (pinsMusclesToggleIsOn)
			{
				i = 0;
				while (i < pinsMusclesArray.Length)
				{
					pinsMusclesArray[i].SetActive(true);
					pinsMusclesDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
			if (pinsNervesToggleIsOn)
			{
				i = 0;
				while (i < pinsNervesArray.Length)
				{
					pinsNervesArray[i].SetActive(true);
					pinsNervesDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
			if (pinsVeinsToggleIsOn)
			{
				i = 0;
				while (i < pinsVeinsArray.Length)
				{
					pinsVeinsArray[i].SetActive(true);
					pinsVeinsDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
			if (pinsArteriesToggleIsOn)
			{
				i = 0;
				while (i < pinsArteriesArray.Length)
				{
					pinsArteriesArray[i].SetActive(true);
					pinsArteriesDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
		}
		else
		{
			// Bones is the only group whose toggle still adds pins while solo; the other groups
			// depend solely on modelGroupIdIsolated.
			if (modelGroupIdIsolated == 1 || pinsBonesToggleIsOn)
			{
				i = 0;
				while (i < pinsBonesArray.Length)
				{
					pinsBonesArray[i].SetActive(true);
					pinsBonesDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
			if (modelGroupIdIsolated == 2)
			{
				i = 0;
				while (i < pinsMusclesArray.Length)
				{
					pinsMusclesArray[i].SetActive(true);
					pinsMusclesDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
			if (modelGroupIdIsolated == 6)
			{
				i = 0;
				while (i < pinsNervesArray.Length)
				{
					pinsNervesArray[i].SetActive(true);
					pinsNervesDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
			if (modelGroupIdIsolated == 4)
			{
				i = 0;
				while (i < pinsVeinsArray.Length)
				{
					pinsVeinsArray[i].SetActive(true);
					pinsVeinsDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
			if (modelGroupIdIsolated == 5)
			{
				i = 0;
				while (i < pinsArteriesArray.Length)
				{
					pinsArteriesArray[i].SetActive(true);
					pinsArteriesDiscArray[i].GetComponent<Collider>().enabled = true;
					i++;
				}
			}
		}
	}

	/// <summary>
	/// Reading Renderer.material gives each pin its own material instance, whose color is reset to
	/// the group's color field.
	/// </summary>
	public virtual void HidePins()
	{
		int i = default(int);
		for (i = 0; i < pinsBonesArray.Length; i++)
		{
			pinsBonesArray[i].SetActive(false);
			pinsBonesDiscArray[i].GetComponent<Collider>().enabled = false;
			pinsBonesArray[i].GetComponent<Renderer>().material.color = pinsBonesColor;
			pinsBonesDiscArray[i].GetComponent<Renderer>().material.color = pinsBonesColor;
		}
		for (i = 0; i < pinsMusclesArray.Length; i++)
		{
			pinsMusclesArray[i].SetActive(false);
			pinsMusclesDiscArray[i].GetComponent<Collider>().enabled = false;
			pinsMusclesArray[i].GetComponent<Renderer>().material.color = pinsMusclesColor;
			pinsMusclesDiscArray[i].GetComponent<Renderer>().material.color = pinsMusclesColor;
		}
		for (i = 0; i < pinsNervesArray.Length; i++)
		{
			pinsNervesArray[i].SetActive(false);
			pinsNervesDiscArray[i].GetComponent<Collider>().enabled = false;
			pinsNervesArray[i].GetComponent<Renderer>().material.color = pinsNervesColor;
			pinsNervesDiscArray[i].GetComponent<Renderer>().material.color = pinsNervesColor;
		}
		for (i = 0; i < pinsVeinsArray.Length; i++)
		{
			pinsVeinsArray[i].SetActive(false);
			pinsVeinsDiscArray[i].GetComponent<Collider>().enabled = false;
			pinsVeinsArray[i].GetComponent<Renderer>().material.color = pinsVeinsColor;
			pinsVeinsDiscArray[i].GetComponent<Renderer>().material.color = pinsVeinsColor;
		}
		for (i = 0; i < pinsArteriesArray.Length; i++)
		{
			pinsArteriesArray[i].SetActive(false);
			pinsArteriesDiscArray[i].GetComponent<Collider>().enabled = false;
			pinsArteriesArray[i].GetComponent<Renderer>().material.color = pinsArteriesColor;
			pinsArteriesDiscArray[i].GetComponent<Renderer>().material.color = pinsArteriesColor;
		}
		// Clearing pinSelected keeps FrameItem out of its pin branch until a pin is selected
		// again.
		pinSelected = false;
	}

	/// <summary>
	/// Flips pinsVisible and updatePinScaling together, and switches the button's label and tint
	/// between the show and hide states.
	/// </summary>
	public virtual void showHidePins()
	{
		if (!pinsVisible)
		{
			updatePinScaling = true;
			pinsVisible = true;
			pinsButton.GetComponentInChildren<UI.Text>().text = pinsButtonTextHide;
			pinsButton.GetComponent<UI.Image>().color = new Color(1f, 0.93f, 0.15f);
			ShowPins();
		}
		else
		{
			updatePinScaling = false;
			pinsVisible = false;
			pinsButton.GetComponentInChildren<UI.Text>().text = pinsButtonTextShow;
			pinsButton.GetComponent<UI.Image>().color = new Color(1f, 1f, 1f);
			// This must be checked before HidePins, which clears pinSelected.
			if (pinSelected)
			{
				hideDetailsPanel();
			}
			HidePins();
		}
	}

	/// <summary>
	/// Does nothing unless an item is selected and not solo.
	/// </summary>
	public virtual void hideSelected()
	{
		if (itemSelected && !itemSolo)
		{
			ResetColor();
			// GameObject.Find returns only active objects, so the selected model must still be
			// active or this line throws.
			GameObject.Find(selectedModelName).SetActive(false);
			// This name uses six characters of colliderName plus the id, unlike the five
			// characters and "H" that FrameItem matches.
			string colliderObjectName = colliderName.Substring(0, 6) + selectedModelIdString;
			GameObject.Find(colliderObjectName).GetComponent<Collider>().enabled = false;
			noSelection = true;
			itemSelected = false;
			hideDetailsPanel();
			selectedVisibleModelsArray.Add(selectedModelName);
			selectedHiddenModelsArray.Add(colliderObjectName);
			// Each entry is compared with the collider object through Boo's runtime equality
			// operator, and matches are removed by index.
			for (int i = 0; i < allVisibleModelsArray.length; i++)
			{
				if (RuntimeServices.EqualityOperator(allVisibleModelsArray[i], GameObject.Find(colliderObjectName)))
				{
					allVisibleModelsArray.RemoveAt(i);
				}
			}
			// Unhide becomes available and hide is disabled, since no item stays selected after
			// hiding.
			unhideAllButton.GetComponent<UI.Button>().interactable = true;
			unhideAllButtonText.GetComponent<UI.Button>().interactable = true;
			hideButton.GetComponent<UI.Button>().interactable = false;
			hideButtonText.GetComponent<UI.Button>().interactable = false;
		}
	}
}
