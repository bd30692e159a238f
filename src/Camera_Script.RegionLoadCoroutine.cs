/*
 * Loads one anatomy region scene additively and then prepares the owning camera script to show it.
 * On the first MoveNext it sets loading, and when newRegion is set it starts
 * Application.LoadLevelAdditiveAsync and yields that operation, resuming in state 2. Once
 * levelLoaded reports done, it parents the region under ParentObj and collects tagged model and
 * pin objects into the owner's arrays. It then recolors them, reads muscle layer and pin settings
 * through the owner's database helpers, and sets the group and pin toggles. Finally it resets
 * selection and view and closes the loading UI, so the owner fields written here stay in use after
 * the coroutine ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;
using Mono.Data.Sqlite;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class Camera_Script : MonoBehaviour
{
	internal sealed partial class CameraLoadGenerator : GenericGenerator<AsyncOperation>
	{
		internal sealed partial class CameraLoadEnumerator : GenericGeneratorEnumerator<AsyncOperation>, IEnumerator
		{
			/// <summary>
			/// Generator step where _state chooses where to resume. Yield(2, op) stores state 2 and
			/// hands the AsyncOperation to the coroutine runner, and YieldDefault(1) at the end
			/// marks the generator finished.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					// State 1 is set by YieldDefault(1) below, so any call after the setup has run
					// ends the coroutine at once.
					case 1:
						return false;
					// State 2 means the additive load yielded below has resumed, so control drops
					// to the isDone check.
					case 2:
						break;
					default:
						// Set before any yield so other code can see a load is in progress; it is
						// cleared only at the end of the setup block.
						owner.loading = true;
						// When newRegion is false no load starts, and the existing levelLoaded
						// operation is checked instead.
						if (owner.newRegion == true)
						{
							// Cleared before the load starts, so another pass through the default
							// case does not start a second load.
							owner.newRegion = false;
							owner.levelLoaded = Application.LoadLevelAdditiveAsync(regionName);
							return Yield(2, owner.levelLoaded);
						}
						break;
				}
				// Unity resumes a coroutine that yielded an AsyncOperation once the operation
				// completes, so on the state 2 path this is normally true. If it is false, the
				// whole setup is skipped and loading stays true.
				if (owner.levelLoaded.isDone)
				{
					owner.showMenu3D();
					owner.centerObj.SetActive(true);
					owner.interface3dArray = GameObject.FindGameObjectsWithTag("Interface 3D");
					owner.detailsPanel.SetActive(false);
					owner.expandDetailsButton.SetActive(false);
					// The loaded scene's root object must be named exactly regionName. Its pose is
					// copied from ParentObj before parenting, and assigning transform.parent keeps
					// the world pose, so the region ends up at zero local offset under ParentObj.
					owner.Region = GameObject.Find(regionName);
					owner.Region.transform.position = GameObject.Find("ParentObj").transform.position;
					owner.Region.transform.rotation = GameObject.Find("ParentObj").transform.rotation;
					owner.Region.transform.parent = GameObject.Find("ParentObj").transform;
					owner.bonesModelsHiddenArray = GameObject.FindGameObjectsWithTag("models_bones_hidden");
					owner.bonesModelsVisibleArray = GameObject.FindGameObjectsWithTag("models_bones_visible");
					owner.musclesModelsHiddenArray = GameObject.FindGameObjectsWithTag("models_muscles_hidden");
					owner.musclesModelsVisibleArray = GameObject.FindGameObjectsWithTag("models_muscles_visible");
					owner.nervesModelsHiddenArray = GameObject.FindGameObjectsWithTag("models_nerves_hidden");
					owner.nervesModelsVisibleArray = GameObject.FindGameObjectsWithTag("models_nerves_visible");
					owner.veinsModelsHiddenArray = GameObject.FindGameObjectsWithTag("models_veins_hidden");
					owner.veinsModelsVisibleArray = GameObject.FindGameObjectsWithTag("models_veins_visible");
					owner.arteriesModelsHiddenArray = GameObject.FindGameObjectsWithTag("models_arteries_hidden");
					owner.arteriesModelsVisibleArray = GameObject.FindGameObjectsWithTag("models_arteries_visible");

					// Rebuilt from scratch on each load. A group root is added only when that
					// group has visible-tagged models, always in the order Bones, Muscles, Nerves,
					// Veins, Arteries.
					owner.groupsHierarchyArrayList.Clear();
					if (owner.bonesModelsVisibleArray.Length > 0)
						owner.groupsHierarchyArrayList.Add(GameObject.Find("Bones").gameObject);
					if (owner.musclesModelsVisibleArray.Length > 0)
						owner.groupsHierarchyArrayList.Add(GameObject.Find("Muscles").gameObject);
					if (owner.nervesModelsVisibleArray.Length > 0)
						owner.groupsHierarchyArrayList.Add(GameObject.Find("Nerves").gameObject);
					if (owner.veinsModelsVisibleArray.Length > 0)
						owner.groupsHierarchyArrayList.Add(GameObject.Find("Veins").gameObject);
					if (owner.arteriesModelsVisibleArray.Length > 0)
						owner.groupsHierarchyArrayList.Add(GameObject.Find("Arteries").gameObject);
					// Every visible bone model gets the unselected bone color on its first
					// material slot.
					for (modelIndex = 0; modelIndex < owner.bonesModelsVisibleArray.Length; modelIndex++)
					{
						owner.bonesModelsVisibleArray[modelIndex].GetComponent<Renderer>().materials[0].color = owner.unselectedBonesColor;
						// systemMemorySize is in megabytes. Only above deviceMemoryLimit is each
						// model's material swapped for a Resources variant whose name ends in "
						// 1".
						if (SystemInfo.systemMemorySize > owner.deviceMemoryLimit)
						{
							boneMaterialName = owner.bonesModelsVisibleArray[modelIndex].GetComponent<Renderer>().material.name;
							// Unity names per-renderer material copies with the 11-character
							// suffix " (Instance)", so the suffix is cut off. For example, "Bone_A
							// (Instance)" becomes "Bone_A", the key "Bone_A 1" and the path
							// "3D/FBX/Materials/Bone_A 1".
							if (boneMaterialName.Contains(" (Instance)"))
								boneMaterialName = boneMaterialName.Substring(0, boneMaterialName.Length - 11);
							boneMaterialKey = boneMaterialName + " 1";
							boneMaterial = Resources.Load("3D/FBX/Materials/" + boneMaterialKey) as Material;
							// Resources.Load returns null when no asset matches, and the as cast
							// gives null for a non-Material. In either case the model keeps its
							// current material and only a log line is written.
							if (boneMaterial)
								owner.bonesModelsVisibleArray[modelIndex].GetComponent<Renderer>().material = boneMaterial;
							else
								Debug.Log("Material of model " + owner.bonesModelsVisibleArray[modelIndex] + "not found!");
						}
					}
					// Same color-then-material-variant pass as for bones, using the muscle color.
					for (modelIndex = 0; modelIndex < owner.musclesModelsVisibleArray.Length; modelIndex++)
					{
						owner.musclesModelsVisibleArray[modelIndex].GetComponent<Renderer>().materials[0].color = owner.unselectedMusclesColor;
						if (SystemInfo.systemMemorySize > owner.deviceMemoryLimit)
						{
							muscleMaterialName = owner.musclesModelsVisibleArray[modelIndex].GetComponent<Renderer>().material.name;
							if (muscleMaterialName.Contains(" (Instance)"))
								muscleMaterialName = muscleMaterialName.Substring(0, muscleMaterialName.Length - 11);
							muscleMaterialKey = muscleMaterialName + " 1";
							muscleMaterial = Resources.Load("3D/FBX/Materials/" + muscleMaterialKey) as Material;
							if (muscleMaterial)
								owner.musclesModelsVisibleArray[modelIndex].GetComponent<Renderer>().material = muscleMaterial;
							else
								Debug.Log("Material of model " + owner.musclesModelsVisibleArray[modelIndex] + "not found!");
						}
					}
					// Nerves, veins and arteries only get their unselected color; no material
					// variant is loaded for them.
					for (modelIndex = 0; modelIndex < owner.nervesModelsVisibleArray.Length; modelIndex++)
						owner.nervesModelsVisibleArray[modelIndex].GetComponent<Renderer>().materials[0].color = owner.unselectedNervesColor;
					for (modelIndex = 0; modelIndex < owner.veinsModelsVisibleArray.Length; modelIndex++)
						owner.veinsModelsVisibleArray[modelIndex].GetComponent<Renderer>().materials[0].color = owner.unselectedVeinsColor;
					for (modelIndex = 0; modelIndex < owner.arteriesModelsVisibleArray.Length; modelIndex++)
						owner.arteriesModelsVisibleArray[modelIndex].GetComponent<Renderer>().materials[0].color = owner.unselectedArteriesColor;

					// The muscle layer controls and the hide and unhide buttons start disabled,
					// with the layer mode label dimmed to alpha 0.2. The muscles branch below
					// turns some of them back on.
					owner.musclesLayersModeButton.GetComponent<Button>().interactable = false;
					dimAlpha = 0.2f;
					dimColor = owner.musclesLayersModeButtonText.GetComponent<Text>().color;
					dimColor.a = dimAlpha;
					owner.musclesLayersModeButtonText.GetComponent<Text>().color = dimColor;
					owner.musclesLayerMoreButton.GetComponent<Button>().interactable = false;
					owner.musclesLayerLessButton.GetComponent<Button>().interactable = false;
					owner.hideButton.GetComponent<Button>().interactable = false;
					owner.hideButtonText.GetComponent<Button>().interactable = false;
					owner.unhideAllButton.GetComponent<Button>().interactable = false;
					owner.unhideAllButtonText.GetComponent<Button>().interactable = false;

					// A group that has any hidden-tagged model is marked present by turning on its
					// toggle and its group flag.
					if (owner.bonesModelsHiddenArray.Length > 0)
					{
						owner.bonesToggleIsOn = true;
						owner.bones_group = true;
					}
					if (owner.musclesModelsHiddenArray.Length > 0)
					{
						owner.musclesToggleIsOn = true;
						owner.muscles_group = true;

						owner.musclesLayersModeButton.GetComponent<Button>().interactable = true;
						activeAlpha = 0.9f;
						activeColor = owner.musclesLayersModeButtonText.GetComponent<Text>().color;
						activeColor.a = activeAlpha;
						owner.musclesLayersModeButtonText.GetComponent<Text>().color = activeColor;
						owner.musclesLayerLessButton.GetComponent<Button>().interactable = true;
						// Each row from musclesLayersReadDB is read as an ArrayList. Item 0 is a
						// layer number matched against model names, and item 1 is that layer's
						// depth.
						owner.musclesLayersArrayList = new ArrayList();
						owner.musclesLayersArrayList = owner.musclesLayersReadDB();
						// Max starts at 0 and min at 10, so the first matching row sets both; if
						// no row matches any model, they stay 0 and 10.
						owner.maxMusclesLayer = 0;
						owner.minMusclesLayer = 10;
						layersEnumerator = owner.musclesLayersArrayList.GetEnumerator();
						while (layersEnumerator.MoveNext())
						{
							layerEntry = (ArrayList)layersEnumerator.Current;
							layerNumber = Convert.ToInt32(layerEntry[0]);
							layerDepth = Convert.ToInt32(layerEntry[1]);
							for (modelIndex = 0; modelIndex < owner.musclesModelsVisibleArray.Length; modelIndex++)
							{
								modelName = owner.musclesModelsVisibleArray[modelIndex].name;
								// The characters after the first five of the model name must form
								// an integer, or int.Parse throws. Example: rows (12, 3) and (15,
								// 1) with visible models numbered 12 and 15 give max 3 and min 1.
								parsedLayerNumber = int.Parse(modelName.Substring(5, modelName.Length - 5));
								if (parsedLayerNumber == layerNumber)
								{
									if (layerDepth > owner.maxMusclesLayer)
										owner.maxMusclesLayer = layerDepth;
									if (layerDepth < owner.minMusclesLayer)
										owner.minMusclesLayer = layerDepth;
								}
							}
						}
						// Viewing starts at the highest depth value, so More is disabled and only
						// Less, enabled above, can change the layer.
						owner.currentMusclesLayer = owner.maxMusclesLayer;
						owner.musclesLayerMoreButton.GetComponent<Button>().interactable = false;
						owner.singleLayerMore = false;
						owner.singleLayerLess = false;
					}
					if (owner.nervesModelsHiddenArray.Length > 0)
					{
						owner.nervesToggleIsOn = true;
						owner.nerves_group = true;
					}
					if (owner.veinsModelsHiddenArray.Length > 0)
					{
						owner.veinsToggleIsOn = true;
						owner.veins_group = true;
					}
					if (owner.arteriesModelsHiddenArray.Length > 0)
					{
						owner.arteriesToggleIsOn = true;
						owner.arteries_group = true;
					}

					// Hidden-tagged models of all five groups are joined in the order bones,
					// muscles, nerves, veins, arteries. allVisibleModelsArray is a UnityScript
					// Array built from that same list.
					owner.allModelsHiddenArray = owner.bonesModelsHiddenArray.Concat(owner.musclesModelsHiddenArray).ToArray();
					owner.allModelsHiddenArray = owner.allModelsHiddenArray.Concat(owner.nervesModelsHiddenArray).ToArray();
					owner.allModelsHiddenArray = owner.allModelsHiddenArray.Concat(owner.veinsModelsHiddenArray).ToArray();
					owner.allModelsHiddenArray = owner.allModelsHiddenArray.Concat(owner.arteriesModelsHiddenArray).ToArray();
					owner.allVisibleModelsArray = new UnityScript.Lang.Array((IEnumerable)owner.allModelsHiddenArray);

					// pins detection and initialization for all groups
					owner.pinsBonesEnabled = false;
					owner.pinsBonesToggleIsOn = false;
					// Only item 0 of the scene's pin settings is read, and it decides whether bone
					// pins may be shown.
					pinsEnabledData = owner.scenePinsEnabledReadDB();
					owner.pinsBonesEnabled = Convert.ToBoolean(pinsEnabledData[0]);

					owner.pinsBonesArray = GameObject.FindGameObjectsWithTag("pins_bones");
					owner.pinsMusclesArray = GameObject.FindGameObjectsWithTag("pins_muscles");
					owner.pinsNervesArray = GameObject.FindGameObjectsWithTag("pins_nerves");
					owner.pinsVeinsArray = GameObject.FindGameObjectsWithTag("pins_veins");
					owner.pinsArteriesArray = GameObject.FindGameObjectsWithTag("pins_arteries");
					owner.pinsBonesDiscArray = GameObject.FindGameObjectsWithTag("pins_bones_disc");
					owner.pinsMusclesDiscArray = GameObject.FindGameObjectsWithTag("pins_muscles_disc");
					owner.pinsNervesDiscArray = GameObject.FindGameObjectsWithTag("pins_nerves_disc");
					owner.pinsVeinsDiscArray = GameObject.FindGameObjectsWithTag("pins_veins_disc");
					owner.pinsArteriesDiscArray = GameObject.FindGameObjectsWithTag("pins_arteries_disc");
					// Pins and discs are paired by index, so each disc array needs at least as
					// many entries as its pin array, or the indexing throws.
					for (modelIndex = 0; modelIndex < owner.pinsBonesArray.Length; modelIndex++)
					{
						owner.pinsBonesArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsBonesColor;
						owner.pinsBonesDiscArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsBonesColor;
					}
					for (modelIndex = 0; modelIndex < owner.pinsMusclesArray.Length; modelIndex++)
					{
						owner.pinsMusclesArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsMusclesColor;
						owner.pinsMusclesDiscArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsMusclesColor;
					}
					for (modelIndex = 0; modelIndex < owner.pinsNervesArray.Length; modelIndex++)
					{
						owner.pinsNervesArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsNervesColor;
						owner.pinsNervesDiscArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsNervesColor;
					}
					for (modelIndex = 0; modelIndex < owner.pinsVeinsArray.Length; modelIndex++)
					{
						owner.pinsVeinsArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsVeinsColor;
						owner.pinsVeinsDiscArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsVeinsColor;
					}
					for (modelIndex = 0; modelIndex < owner.pinsArteriesArray.Length; modelIndex++)
					{
						owner.pinsArteriesArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsArteriesColor;
						owner.pinsArteriesDiscArray[modelIndex].GetComponent<Renderer>().material.color = owner.pinsArteriesColor;
					}
					// Flat lists of every pin and every disc, in the same group order as the
					// hidden models.
					owner.pinsArray = owner.pinsBonesArray.Concat(owner.pinsMusclesArray).ToArray();
					owner.pinsArray = owner.pinsArray.Concat(owner.pinsNervesArray).ToArray();
					owner.pinsArray = owner.pinsArray.Concat(owner.pinsVeinsArray).ToArray();
					owner.pinsArray = owner.pinsArray.Concat(owner.pinsArteriesArray).ToArray();
					owner.pinsDiscArray = owner.pinsBonesDiscArray.Concat(owner.pinsMusclesDiscArray).ToArray();
					owner.pinsDiscArray = owner.pinsDiscArray.Concat(owner.pinsNervesDiscArray).ToArray();
					owner.pinsDiscArray = owner.pinsDiscArray.Concat(owner.pinsVeinsDiscArray).ToArray();
					owner.pinsDiscArray = owner.pinsDiscArray.Concat(owner.pinsArteriesDiscArray).ToArray();
					Debug.Log("pinsMusclesArray.length: " + owner.pinsMusclesArray.Length);
					Debug.Log("pinsMusclesDiscArray.length: " + owner.pinsMusclesDiscArray.Length);

					// If no group has pins, the pins button is disabled here; the later check near
					// the end of setup sets its final state.
					if ((owner.pinsBonesArray.Length == 0) && (owner.pinsMusclesArray.Length == 0) && (owner.pinsNervesArray.Length == 0) && (owner.pinsVeinsArray.Length == 0) && (owner.pinsArteriesArray.Length == 0))
					{
						owner.pinsButton.GetComponent<Button>().interactable = false;
						owner.pinsButtonText.GetComponent<Button>().interactable = false;
					}

					// Bone pins also need the flag read from the database; the other groups only
					// need pins to exist.
					if (owner.pinsBonesArray.Length > 0 && owner.pinsBonesEnabled == true)
					{
						owner.groupBonesPinsToggleEnabled = true;
						owner.pinsBonesToggleIsOn = true;
						owner.pinsBonesEnabled = true;
					}
					else
						owner.groupBonesPinsToggleEnabled = false;

					if (owner.pinsMusclesArray.Length > 0)
					{
						owner.groupMusclesPinsToggleEnabled = true;
						owner.pinsMusclesToggleIsOn = true;
					}
					else
						owner.groupMusclesPinsToggleEnabled = false;

					if (owner.pinsNervesArray.Length > 0)
					{
						owner.groupNervesPinsToggleEnabled = true;
						owner.pinsNervesToggleIsOn = true;
					}
					else
						owner.groupNervesPinsToggleEnabled = false;

					if (owner.pinsVeinsArray.Length > 0)
					{
						owner.groupVeinsPinsToggleEnabled = true;
						owner.pinsVeinsToggleIsOn = true;
					}
					else
						owner.groupVeinsPinsToggleEnabled = false;

					if (owner.pinsArteriesArray.Length > 0)
					{
						owner.groupArteriesPinsToggleEnabled = true;
						owner.pinsArteriesToggleIsOn = true;
					}
					else
						owner.groupArteriesPinsToggleEnabled = false;
					// Extra_Pins is optional, and bonesExtraPins is null when the scene has none.
					if (GameObject.Find("Extra_Pins"))
						owner.bonesExtraPins = GameObject.Find("Extra_Pins");
					else
						owner.bonesExtraPins = null;

					// Pins are hidden only after all pin arrays and toggles are filled, and
					// selection and view are reset before frameAll.
					owner.HidePins();

					owner.noSelection = true;

					owner.deselectAll();
					owner.resetOrthoViews();
					Camera_Script.antView = true;
					owner.frameAll();
					Camera_Script.regionsIndex = false;
					// This sets the pins button's final state, replacing the earlier all-empty
					// check. Example: a region whose muscle, nerve, vein and artery group flags
					// are all false takes the else branch and enables the button even with no
					// pins.
					if ((owner.muscles_group == true || owner.nerves_group == true || owner.veins_group == true || owner.arteries_group == true)
						&& (owner.pinsMusclesArray.Length == 0 && owner.pinsNervesArray.Length == 0 && owner.pinsVeinsArray.Length == 0 && owner.pinsArteriesArray.Length == 0 && owner.pinsBonesEnabled == false))
					{
						owner.pinsButton.GetComponent<Button>().interactable = false;
						owner.pinsButtonText.GetComponent<Button>().interactable = false;
					}
					else
					{
						owner.pinsButton.GetComponent<Button>().interactable = true;
						owner.pinsButtonText.GetComponent<Button>().interactable = true;
					}
					// On touch devices with deviceSize below 5.2, the Text components under Right
					// Background Panel are turned off. GetComponentsInChildren with only a type
					// skips inactive children.
					if ((owner.isTouchDevice == true) && !(owner.deviceSize >= 5.2f))
					{
						rightPanelTexts = null;
						rightPanelTexts = GameObject.Find("Right Background Panel").GetComponentsInChildren(typeof(Text));
						for (textIndex = 0; textIndex < rightPanelTexts.Length; textIndex++)
							rightPanelTexts[textIndex].GetComponent<Text>().enabled = false;
					}
					// The loading UI is torn down and loading cleared only now, after all the
					// setup above has finished.
					owner.hideMenuSystems();
					owner.loadingSceneText.GetComponent<Text>().text = "";
					owner.loading = false;
					owner.loadingCanvas.SetActive(false);
					owner.buttonCloseMenuSystems.SetActive(true);
					Camera_Script.interactivity3d = true;

					// While helpButtonPressed is 0, the help button's Pulse animation restarts
					// from normalized time 0.
					if (owner.helpButtonPressed == 0)
						owner.helpButton.GetComponent<Animator>().Play("Pulse", -1, 0f);
				}
				// Marks the generator finished in state 1, so the next MoveNext returns false
				// through case 1.
				YieldDefault(1);
				return false;
			}
		}
	}
}
