/*
 * Builds the scene-selection row for the chosen body region and steps muscle models through
 * anatomical layers. chooseRegion highlights one of four region buttons, then calls
 * load_SystemsRows, which rebuilds the systems panel with one button per scene row read from the
 * database; each button is wired through AddListenerLoadScene to load_scene.
 * musclesLayersModeSwitch restores every listed muscle, starts again from maxMusclesLayer and
 * flips musclesLayersMode between single and multi layer. musclesLayerLess then walks
 * currentMusclesLayer down one layer per call, using the singleLayerMore and singleLayerLess flags
 * and lastMusclesLayer as state shared with other methods of the class.
 */
using UnityEngine.SceneManagement;
using UnityScript.Lang;
using System.Collections;
using Mono.Data.Sqlite;
using System;
using UnityEngine;
using UnityEngine.UI;
using Array = UnityScript.Lang.Array;

public partial class Camera_Script : MonoBehaviour
{
	/// <summary>
	/// Clears the systems panel and builds one scene panel with an icon button for every scene row
	/// of every group, numbering the panels in one running sequence.
	/// </summary>
	public virtual void load_SystemsRows()
	{
		int sceneRowMaxCharacters = 15;
		// Only the first column of each group row is used, converted to an int group id.
		ArrayList groupsIdsArrayList = groupsReadDB();
		Array groupNamesIds = new Array();
		foreach (ArrayList g in groupsIdsArrayList)
		{
			int groupId = Convert.ToInt32(g[0]);
			groupNamesIds.Add(groupId);
		}
		int sceneCounter = 0;
		// Object.Destroy is deferred to the end of the frame, so childCount does not shrink while
		// this loop runs and every child gets destroyed.
		for (int childIndex = 0; childIndex < GameObject.Find("Systems Panel").transform.childCount; childIndex++)
		{
			UnityEngine.Object.Destroy(GameObject.Find("Systems Panel").transform.GetChild(childIndex).gameObject);
		}
		for (int i = 0; i < groupNamesIds.length; i++)
		{
			// The shared groupId field is set before scenesReadDB is called on each pass, and the
			// shared scenesArrayList is overwritten every time.
			groupId = (int)groupNamesIds[i];
			scenesArrayList = scenesReadDB();
			Array sceneNamesIds = new Array();
			Array sceneNamesNames = new Array();
			Array sceneNamesImages = new Array();
			string sceneRowSpecialString = null;
			foreach (ArrayList s in scenesArrayList)
			{
				int sceneId = Convert.ToInt32(s[0]);
				// Column 1 holds the English title and columns 2 to 10 hold the it, fr, de, jp,
				// ko, zh, ru, es and pt strings; for example "fr" reads s[3], and any other
				// language code falls back to s[1].
				if (languageMain == "it")
				{
					sceneRowSpecialString = (string)s[2];
				}
				else if (languageMain == "fr")
				{
					sceneRowSpecialString = (string)s[3];
				}
				else if (languageMain == "de")
				{
					sceneRowSpecialString = (string)s[4];
				}
				else if (languageMain == "jp")
				{
					sceneRowSpecialString = (string)s[5];
				}
				else if (languageMain == "ko")
				{
					sceneRowSpecialString = (string)s[6];
				}
				else if (languageMain == "zh")
				{
					sceneRowSpecialString = (string)s[7];
				}
				else if (languageMain == "ru")
				{
					sceneRowSpecialString = (string)s[8];
				}
				else if (languageMain == "es")
				{
					sceneRowSpecialString = (string)s[9];
				}
				else if (languageMain == "pt")
				{
					sceneRowSpecialString = (string)s[10];
				}
				else
				{
					sceneRowSpecialString = (string)s[1];
				}
				string sceneRowEnName = (string)s[1];
				sceneNamesIds.Add(sceneId);
				// The English title is kept as the scene name for load_scene, and the
				// localized string is only displayed.
				sceneNamesNames.Add(sceneRowEnName);
				sceneNamesImages.Add(sceneRowSpecialString);
			}
			// The three arrays were filled in step, so index j gives the id, English title and
			// display text of the same scene.
			for (int j = 0; j < sceneNamesNames.length; j++)
			{
				int sceneIdentifier = (int)sceneNamesIds[j];
				string sceneNameTitle = (string)sceneNamesNames[j];
				GameObject scenePanelCopy = (GameObject)UnityEngine.Object.Instantiate(scenePanel);
				scenePanelCopy.transform.SetParent(systemsPanel.transform, false);
				// The label is written to the sceneButtonText object before sceneButton is cloned,
				// not to the clone.
				UnityEngine.UI.Text SceneButtonTextGameObject = (UnityEngine.UI.Text)sceneButtonText.GetComponent(typeof(UnityEngine.UI.Text));
				SceneButtonTextGameObject.text = (string)sceneNamesImages[j];
				GameObject sceneButtonCopy = (GameObject)UnityEngine.Object.Instantiate(sceneButton);
				// sceneCounter is not reset per group, so panel names stay unique across groups:
				// with 3 scenes in the first group and 2 in the second, the panels are named 0 to
				// 4.
				scenePanelCopy.name = "Scene Panel " + sceneCounter;
				UnityEngine.UI.Button sceneButtonButton = (UnityEngine.UI.Button)sceneButtonCopy.GetComponent(typeof(UnityEngine.UI.Button));
				// The button gets its listener before being parented; the listener uses the
				// English title, not the displayed string.
				AddListenerLoadScene(sceneButtonButton, sceneIdentifier, sceneNameTitle);
				sceneButtonButton.transform.SetParent(scenePanelCopy.transform, false);
				UnityEngine.UI.Image sceneButtonImage = (UnityEngine.UI.Image)sceneButtonButton.GetComponent(typeof(UnityEngine.UI.Image));
				// Icons are looked up by scene id, e.g. id 7 loads "UI/Scene Icons/Scene_Icon_7";
				// if no such sprite exists, the as-cast leaves the sprite null.
				sceneButtonImage.sprite = Resources.Load("UI/Scene Icons/Scene_Icon_" + sceneIdentifier, typeof(Sprite)) as Sprite;
				sceneCounter++;
			}
		}
	}

	/// <summary>
	/// Greys out all four region buttons, lights the one matching regId, rebuilds the scene row and
	/// then turns horizontal scrolling on or off to suit the row's width.
	/// </summary>
	public virtual void chooseRegion(int regId)
	{
		((UnityEngine.UI.Image)regionHeadButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/REGION_Head", typeof(Sprite)) as Sprite;
		((UnityEngine.UI.Image)regionTrunkButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/REGION_Trunk", typeof(Sprite)) as Sprite;
		((UnityEngine.UI.Image)regionUpperLimbButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/REGION_Upper", typeof(Sprite)) as Sprite;
		((UnityEngine.UI.Image)regionLowerLimbButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/REGION_Lower", typeof(Sprite)) as Sprite;
		((UnityEngine.UI.Text)regionHeadButton.GetComponentInChildren(typeof(UnityEngine.UI.Text))).color = new Color(0.51f, 0.51f, 0.51f);
		((UnityEngine.UI.Text)regionTrunkButton.GetComponentInChildren(typeof(UnityEngine.UI.Text))).color = new Color(0.51f, 0.51f, 0.51f);
		((UnityEngine.UI.Text)regionUpperLimbButton.GetComponentInChildren(typeof(UnityEngine.UI.Text))).color = new Color(0.51f, 0.51f, 0.51f);
		((UnityEngine.UI.Text)regionLowerLimbButton.GetComponentInChildren(typeof(UnityEngine.UI.Text))).color = new Color(0.51f, 0.51f, 0.51f);
		// An id outside 1 to 4 is still stored and the row is still rebuilt, but all four buttons
		// stay in their off state.
		regionId = regId;
		string regionName = null;
		if (regionId == 1)
		{
			regionName = "Head";
			((UnityEngine.UI.Image)regionHeadButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/REGION_Head_ON", typeof(Sprite)) as Sprite;
			((UnityEngine.UI.Text)regionHeadButton.GetComponentInChildren(typeof(UnityEngine.UI.Text))).color = new Color(1f, 1f, 1f);
		}
		else if (regionId == 2)
		{
			regionName = "Trunk";
			((UnityEngine.UI.Image)regionTrunkButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/REGION_Trunk_ON", typeof(Sprite)) as Sprite;
			((UnityEngine.UI.Text)regionTrunkButton.GetComponentInChildren(typeof(UnityEngine.UI.Text))).color = new Color(1f, 1f, 1f);
		}
		else if (regionId == 3)
		{
			regionName = "Upper Limb";
			((UnityEngine.UI.Image)regionUpperLimbButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/REGION_Upper_ON", typeof(Sprite)) as Sprite;
			((UnityEngine.UI.Text)regionUpperLimbButton.GetComponentInChildren(typeof(UnityEngine.UI.Text))).color = new Color(1f, 1f, 1f);
		}
		else if (regionId == 4)
		{
			regionName = "Lower Limb";
			((UnityEngine.UI.Image)regionLowerLimbButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/REGION_Lower_ON", typeof(Sprite)) as Sprite;
			((UnityEngine.UI.Text)regionLowerLimbButton.GetComponentInChildren(typeof(UnityEngine.UI.Text))).color = new Color(1f, 1f, 1f);
		}
		load_SystemsRows();
		// The panel width is in canvas units, so it is multiplied by the canvas scaleFactor before
		// being compared with the screen width in pixels. A wider row scrolls from the left end
		// (value 0) with the scrollbar shown, a narrower one is centred (0.5) with the scrollbar
		// hidden, and an exact match changes neither setting.
		if (((RectTransform)systemsPanel.GetComponent(typeof(RectTransform))).rect.width * menuSystemsCanvas.scaleFactor > Screen.width)
		{
			((ScrollRect)menuSystemsScrollRect.GetComponent(typeof(ScrollRect))).horizontal = true;
			((ScrollRect)menuSystemsScrollRect.GetComponent(typeof(ScrollRect))).horizontalScrollbar.value = 0;
			menuSystemsScrollbar.SetActive(true);
		}
		else if (((RectTransform)systemsPanel.GetComponent(typeof(RectTransform))).rect.width * menuSystemsCanvas.scaleFactor < Screen.width)
		{
			((ScrollRect)menuSystemsScrollRect.GetComponent(typeof(ScrollRect))).horizontal = false;
			((ScrollRect)menuSystemsScrollRect.GetComponent(typeof(ScrollRect))).horizontalScrollbar.value = 0.5f;
			menuSystemsScrollbar.SetActive(false);
		}
	}

	/// <summary>
	/// Because scId and sceneName are parameters of this call, each button's lambda captures its
	/// own values instead of sharing a loop variable.
	/// </summary>
	public virtual void AddListenerLoadScene(UnityEngine.UI.Button button, int scId, string sceneName)
	{
		// Clearing the listeners first leaves the button with exactly one load_scene handler even
		// if it is wired again.
		button.onClick.RemoveAllListeners();
		button.onClick.AddListener(() => load_scene(scId, sceneName));
	}

	/// <summary>
	/// Shows every muscle listed in musclesLayersArrayList, sets the counter to maxMusclesLayer and
	/// toggles musclesLayersMode; switching into single mode then immediately applies one
	/// musclesLayerLess step.
	/// </summary>
	public virtual void musclesLayersModeSwitch()
	{
		deselectAll();
		currentMusclesLayer = maxMusclesLayer;
		int muscleId = default(int);
		int muscleLayer = default(int);
		foreach (ArrayList m in musclesLayersArrayList)
		{
			muscleId = Convert.ToInt32(m[0]);
			muscleLayer = Convert.ToInt32(m[1]);
			for (int k = 0; k < musclesModelsVisibleArray.Length; k++)
			{
				string modelName = musclesModelsVisibleArray[k].name;
				// Everything after the first five characters of the model name is parsed as the
				// muscle id; a name of five characters or fewer, or with a non-numeric tail,
				// throws here.
				int chosenMusIndex = int.Parse(modelName.Substring(5, modelName.Length - 5));
				if (chosenMusIndex == muscleId)
				{
					musclesModelsVisibleArray[k].SetActive(true);
					for (int l = 0; l < musclesModelsHiddenArray.Length; l++)
					{
						// The matching model in musclesModelsHiddenArray is found by the name
						// "Mus_MH" plus the id, and its collider is switched together with the
						// visible model.
						if (musclesModelsHiddenArray[l].name == "Mus_MH" + chosenMusIndex)
						{
							musclesModelsHiddenArray[l].GetComponent<Collider>().enabled = true;
						}
					}
				}
			}
		}
		((UnityEngine.UI.Button)musclesLayerMoreButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
		((UnityEngine.UI.Button)musclesLayerLessButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
		Debug.Log("currentMusclesLayer:" + currentMusclesLayer);
		Debug.Log("lastMusclesLayer:" + lastMusclesLayer);
		if (musclesLayersMode == "singleLayer")
		{
			musclesLayersMode = "multiLayers";
			((UnityEngine.UI.Text)musclesLayersModeButtonText.GetComponent(typeof(UnityEngine.UI.Text))).text = musclesLayersModeMultiString;
			((UnityEngine.UI.Image)musclesLayersModeButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/Layer_Multi", typeof(Sprite)) as Sprite;
			((UnityEngine.UI.Button)unhideAllButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
			((UnityEngine.UI.Button)unhideAllButtonText.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
		}
		else if (musclesLayersMode == "multiLayers")
		{
			musclesLayersMode = "singleLayer";
			((UnityEngine.UI.Text)musclesLayersModeButtonText.GetComponent(typeof(UnityEngine.UI.Text))).text = musclesLayersModeSingleString;
			((UnityEngine.UI.Image)musclesLayersModeButton.GetComponent(typeof(UnityEngine.UI.Image))).sprite = Resources.Load("UI/UI Textures/Layer_Single", typeof(Sprite)) as Sprite;
			// singleLayerMore and singleLayerLess still hold their old values during this call and
			// are cleared only afterwards, so a pending singleLayerMore still causes the extra
			// step back inside musclesLayerLess.
			musclesLayerLess();
			((UnityEngine.UI.Button)musclesLayerMoreButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
			((UnityEngine.UI.Button)unhideAllButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
			((UnityEngine.UI.Button)unhideAllButtonText.GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
		}
		// Both flags are cleared for either mode, and also when musclesLayersMode holds neither
		// value.
		singleLayerMore = false;
		singleLayerLess = false;
	}

	/// <summary>
	/// When any model is selected, a press only calls unhideAll and changes no layer. In single
	/// mode it shows only the muscles of currentMusclesLayer and hides the rest. In multi mode it
	/// hides the muscles above the new, lower layer. It recurses past layers that change nothing.
	/// </summary>
	public virtual void musclesLayerLess()
	{
		deselectAll();
		((UnityEngine.UI.Button)unhideAllButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
		((UnityEngine.UI.Button)unhideAllButtonText.GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
		int muscleId = default(int);
		int muscleLayer = default(int);
		string modelName = null;
		int chosenMusIndex = default(int);
		if (musclesLayersMode == "singleLayer")
		{
			if (selectedVisibleModelsArray.length > 0)
			{
				unhideAll();
			}
			else
			{
				// When the previous step set singleLayerMore, the counter is stepped back one
				// extra before the layer is shown.
				if (singleLayerMore)
				{
					currentMusclesLayer--;
				}
				singleLayerMore = false;
				singleLayerLess = true;
				((UnityEngine.UI.Button)musclesLayerMoreButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
				muscleLayerFound = false;
				foreach (ArrayList m in musclesLayersArrayList)
				{
					muscleId = Convert.ToInt32(m[0]);
					muscleLayer = Convert.ToInt32(m[1]);
					for (int k = 0; k < musclesModelsVisibleArray.Length; k++)
					{
						modelName = musclesModelsVisibleArray[k].name;
						chosenMusIndex = int.Parse(modelName.Substring(5, modelName.Length - 5));
						if (chosenMusIndex == muscleId)
						{
							// Muscles of other layers are hidden only if currently active, and
							// their hidden twin loses its collider so it can no longer be hit.
							if (muscleLayer != currentMusclesLayer)
							{
								if (musclesModelsVisibleArray[k].activeSelf)
								{
									musclesModelsVisibleArray[k].SetActive(false);
									for (int l = 0; l < musclesModelsHiddenArray.Length; l++)
									{
										if (musclesModelsHiddenArray[l].name == "Mus_MH" + chosenMusIndex)
										{
											musclesModelsHiddenArray[l].GetComponent<Collider>().enabled = false;
										}
									}
								}
							}
							else if (muscleLayer == currentMusclesLayer)
							{
								musclesModelsVisibleArray[k].SetActive(true);
								for (int j = 0; j < musclesModelsHiddenArray.Length; j++)
								{
									if (musclesModelsHiddenArray[j].name == "Mus_MH" + chosenMusIndex)
									{
										musclesModelsHiddenArray[j].GetComponent<Collider>().enabled = true;
									}
								}
								muscleLayerFound = true;
							}
						}
					}
				}
				// The counter is left one below the layer just shown. For example, with layer 3
				// shown and minMusclesLayer 1, the counter becomes 2 for the next press.
				currentMusclesLayer--;
				// When no muscle matched this layer, the call repeats on the next lower layer;
				// singleLayerMore is already false, so the recursive call does not step back
				// twice.
				if (!muscleLayerFound)
				{
					musclesLayerLess();
				}
				// After the lowest layer has been shown, the counter is min - 1; Less is disabled
				// and the counter is put back to minMusclesLayer.
				if (currentMusclesLayer == minMusclesLayer - 1)
				{
					((UnityEngine.UI.Button)musclesLayerLessButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
					currentMusclesLayer = minMusclesLayer;
					singleLayerLess = false;
				}
			}
		}
		else if (musclesLayersMode == "multiLayers")
		{
			if (selectedVisibleModelsArray.length > 0)
			{
				unhideAll();
			}
			else
			{
				((UnityEngine.UI.Button)musclesLayerMoreButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
				// In multi mode the counter is lowered first, so with maxMusclesLayer 4 the first
				// press hides every active layer-4 muscle and leaves layers 1 to 3 visible.
				currentMusclesLayer--;
				muscleLayerFound = false;
				foreach (ArrayList m in musclesLayersArrayList)
				{
					muscleId = Convert.ToInt32(m[0]);
					muscleLayer = Convert.ToInt32(m[1]);
					for (int j = 0; j < musclesModelsVisibleArray.Length; j++)
					{
						modelName = musclesModelsVisibleArray[j].name;
						chosenMusIndex = int.Parse(modelName.Substring(5, modelName.Length - 5));
						// Lower layers are never touched here; only muscles above the new counter
						// are hidden.
						if (chosenMusIndex == muscleId && muscleLayer > currentMusclesLayer)
						{
							if (musclesModelsVisibleArray[j].activeSelf)
							{
								musclesModelsVisibleArray[j].SetActive(false);
								for (int n = 0; n < musclesModelsHiddenArray.Length; n++)
								{
									if (musclesModelsHiddenArray[n].name == "Mus_MH" + chosenMusIndex)
									{
										musclesModelsHiddenArray[n].GetComponent<Collider>().enabled = false;
									}
								}
								muscleLayerFound = true;
							}
						}
					}
				}
				// The recursion stops at minMusclesLayer - 1, where every layer has been removed,
				// even if no remaining layer had an active muscle.
				if (!muscleLayerFound && currentMusclesLayer >= minMusclesLayer)
				{
					musclesLayerLess();
				}
				if (currentMusclesLayer == minMusclesLayer - 1)
				{
					((UnityEngine.UI.Button)musclesLayerLessButton.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
				}
			}
		}
		// lastMusclesLayer is recorded on every call, including when a selection sent the press to
		// unhideAll and the counter did not change.
		lastMusclesLayer = currentMusclesLayer;
	}
}
