/*
 * Runs the camera and menu logic each frame. While not suspended, Update refreshes the loading
 * text, turns horizontal scrolling of the systems menu on or off, animates the details panel,
 * holds the fullscreen resolution and then turns touch or mouse input into pan, zoom, selection
 * and double-tap framing. A raycast stores its result in the shared hit field and passes the
 * collider tag to Raycast, which sends models to RaycastModel and pins to RaycastPin. Both first
 * call ResetColor to restore the previous selection, then color the new one, set the selection
 * flags and open the details panel. Panning keeps DummyCenterObj at the camera's x and y on the z
 * = 0 plane, and on release that point is copied to RelativeCenterObj as the new pivot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Mono.Data.Sqlite;
using System.Collections;

public partial class Camera_Script : MonoBehaviour {
	/// <summary>
	/// Nothing runs while suspended; the UI upkeep comes first and input is read only when
	/// regionsIndex is false and interactivity3d is true.
	/// </summary>
	public virtual void Update () {
		if (!suspended) {
			// While an object is being rotated, the point-of-view and ortho buttons are enabled
			// again on every frame.
			if (ObjRotation_Script.isRotating) {
				enableAllPovOrthoButtons();
			}
			if (loading) {
				// With progress 0.5 the "###" format gives "50", so the text becomes loadingText +
				// " 50 %"; at progress 0 that custom format prints no digits at all.
				loadingSceneText.GetComponent<Text>().text = string.Format(loadingText + " {0:###} {1}", levelLoaded.progress * 100, "%");
			}
			if (menuSystems.activeSelf) {
				// The panel width in screen pixels is rect.width * scaleFactor (1200 * 2 = 2400 >
				// 1920), so scrolling is turned on only when the panel is wider than the screen,
				// with the bar moved to the left end.
				if (!menuSystemsScrollRect.GetComponent<ScrollRect>().horizontal && !(systemsPanel.GetComponent<RectTransform>().rect.width * menuSystemsCanvas.scaleFactor <= Screen.width)) {
				menuSystemsScrollRect.GetComponent<ScrollRect>().horizontal = true;
				menuSystemsScrollRect.GetComponent<ScrollRect>().horizontalScrollbar.value = 0;
				menuSystemsScrollbar.SetActive(true);
				} else
				if (menuSystemsScrollRect.GetComponent<ScrollRect>().horizontal && !(systemsPanel.GetComponent<RectTransform>().rect.width * menuSystemsCanvas.scaleFactor >= Screen.width)) {
				menuSystemsScrollRect.GetComponent<ScrollRect>().horizontal = false;
				menuSystemsScrollRect.GetComponent<ScrollRect>().horizontalScrollbar.value = 0.5f;
				menuSystemsScrollbar.SetActive(false);
				}
			}
			if (openDetailsPanel) {
				// Time advances by 400 / namePanel height per second, so a 200 px panel opens in
				// 0.5 s; SmoothStep clamps the factor, so the height never passes namePanel's
				// height.
				detailsPanelAniTime += Time.deltaTime * 400 / namePanel.GetComponent<RectTransform>().rect.height;
				detailsPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(-500, Mathf.Lerp(0, namePanel.GetComponent<RectTransform>().rect.height, Mathf.SmoothStep(0, 1, detailsPanelAniTime)));
				// The expand button follows the panel's bottom edge, staying 25 scaled pixels
				// below it.
				expandDetailsButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, Mathf.Lerp(-25 * menuSystemsCanvas.scaleFactor, -namePanel.GetComponent<RectTransform>().rect.height + -25 * menuSystemsCanvas.scaleFactor, Mathf.SmoothStep(0, 1, detailsPanelAniTime)));
				// The animation stops once the details panel is as tall as namePanel, and its time
				// is reset so the next opening starts from zero.
				if (!(detailsPanel.GetComponent<RectTransform>().rect.height < namePanel.GetComponent<RectTransform>().rect.height)) {
				openDetailsPanel = false;
				detailsPanelAniTime = 0;
				}
			}
			// Closing is tested before opening, so if both flags are set the close animation wins;
			// the factor 3 makes it take about a third of a second.
			if (closeMusclesDetailsPanel) {
				musclesDetailsPanelAniTime += Time.deltaTime * 3;
				detailsPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(-500, Mathf.Lerp(detailsContainerPanel.GetComponent<RectTransform>().rect.height, namePanel.GetComponent<RectTransform>().rect.height, Mathf.SmoothStep(0, 1, musclesDetailsPanelAniTime)));
				// offsetMax.y is added at both ends so the button follows the panel's top offset
				// as well as its height.
				expandDetailsButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, Mathf.Lerp(-detailsContainerPanel.GetComponent<RectTransform>().rect.height + detailsPanel.GetComponent<RectTransform>().offsetMax.y + -25 * menuSystemsCanvas.scaleFactor, -namePanel.GetComponent<RectTransform>().rect.height + detailsPanel.GetComponent<RectTransform>().offsetMax.y + -25 * menuSystemsCanvas.scaleFactor, Mathf.SmoothStep(0, 1, musclesDetailsPanelAniTime)));
				if (!(detailsPanel.GetComponent<RectTransform>().rect.height > namePanel.GetComponent<RectTransform>().rect.height)) {
				closeMusclesDetailsPanel = false;
				musclesDetailsPanelAniTime = 0;
				}
			} else
				if (openMusclesDetailsPanel) {
				musclesDetailsPanelAniTime += Time.deltaTime * 3;
				detailsPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(-500, Mathf.Lerp(namePanel.GetComponent<RectTransform>().rect.height, detailsContainerPanel.GetComponent<RectTransform>().rect.height, Mathf.SmoothStep(0, 1, musclesDetailsPanelAniTime)));
				expandDetailsButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, Mathf.Lerp(-namePanel.GetComponent<RectTransform>().rect.height + detailsPanel.GetComponent<RectTransform>().offsetMax.y + -25 * menuSystemsCanvas.scaleFactor, -detailsContainerPanel.GetComponent<RectTransform>().rect.height + detailsPanel.GetComponent<RectTransform>().offsetMax.y + -25 * menuSystemsCanvas.scaleFactor, Mathf.SmoothStep(0, 1, musclesDetailsPanelAniTime)));
				if (!(detailsPanel.GetComponent<RectTransform>().rect.height < detailsContainerPanel.GetComponent<RectTransform>().rect.height)) {
				openMusclesDetailsPanel = false;
				musclesDetailsPanelAniTime = 0;
				}
			}
			if (isTouchDevice == false) {
				// SetResolution is called only once per fullscreen entry; fullScreenMode stops it
				// from being called again on every frame while the new size takes effect.
				if (Screen.fullScreen && fullScreenMode == false && (dispalyResolution.width != Screen.width || dispalyResolution.height != Screen.height)) {
				fullScreenMode = true;
				Screen.SetResolution(dispalyResolution.width, dispalyResolution.height, true);
				} else
				if (Screen.fullScreen == false) {
				fullScreenMode = false;
				}
				// The UI scale is recomputed only when the window size changes against the cached
				// last size.
				if (Screen.width != lastScreenWidth || Screen.height != lastScreenHeight) {
				CalculateUiScale();
				lastScreenWidth = Screen.width;
				lastScreenHeight = Screen.height;
				}
			}
			if (regionsIndex == false && interactivity3d) {
				if (isTouchDevice) {
				if (Input.touchCount > 0) {
				// Any touch over UI sets touchOverInterface. A touch off the UI keeps the flag set
				// while it is ending or cancelled, so lifting a finger does not release it early;
				// otherwise it clears the flag. The last touch examined decides the result.
				foreach(Touch ua in Input.touches) {
				if (EventSystem.current.IsPointerOverGameObject(ua.fingerId))
				{
				touchOverInterface = true;
				}
				else
				{
				if (touchOverInterface) {
				if (ua.phase == TouchPhase.Ended || ua.phase == TouchPhase.Canceled) {
				touchOverInterface = true;
				continue;
				}}
				touchOverInterface = false;
				}}
				if (helpVisible) {
				// While help is shown, the first finger touching down closes it.
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
				closeHelp();
				}}
				}
				if (!touchOverInterface) {
				// && binds tighter than ||, so this means two touches, or one touch while a pan is
				// already running and nothing is being framed; a two-finger pan therefore carries
				// on with one finger, and tapsCount is cleared so the gesture is not counted as a
				// tap.
				if (Input.touchCount == 2 || Input.touchCount == 1 && panCameraTouch && !framingItem) {
				tapsCount = 0;
				panCameraTouch = true;
				if (Input.touchCount == 2) {
				// DragSpeedTouch runs when either finger lands, before any movement uses
				// dragSpeedTouch.
				if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began) {
				DragSpeedTouch();
				}
				if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved) {
				enableAllPovButtons();
				isPanning = true;
				isZooming = true;
				cameraPosZ = Camera.main.transform.position.z;
				if (Application.platform == RuntimePlatform.IPhonePlayer) {
				// The pan is the mean of both finger deltas, scaled by the camera distance
				// -cameraPosZ. With deltas (10,0) and (20,0), z -5 and speed 0.01 this gives
				// (15,0) * 0.05 = (0.75,0). Only iPhone and Android assign it; other platforms
				// reuse the last value.
				touchDeltaPosition = (Input.GetTouch(0).deltaPosition + Input.GetTouch(1).deltaPosition) / 2 * -cameraPosZ * dragSpeedTouch;
				}
				else
				if (Application.platform == RuntimePlatform.Android) {
				touchDeltaPosition = (Input.GetTouch(0).deltaPosition + Input.GetTouch(1).deltaPosition) / 2 * -cameraPosZ * dragSpeedTouch;
				}
				curTouchesDist = Input.GetTouch(0).position - Input.GetTouch(1).position;
				// The earlier separation comes from subtracting each delta. A change from 300 to
				// 250 px gives deltaPinch 50, and the Translate moves the camera back along its
				// own forward axis by that amount times distance, drag and zoom speed.
				prevTouchesDist = Input.GetTouch(0).position - Input.GetTouch(0).deltaPosition - (Input.GetTouch(1).position - Input.GetTouch(1).deltaPosition);
				deltaPinch = prevTouchesDist.magnitude - curTouchesDist.magnitude;
				float a = deltaPinch * (-cameraPosZ * dragSpeedTouch * zoomSpeedTouch);
				Camera.main.transform.Translate(-touchDeltaPosition.x, -touchDeltaPosition.y, -a);
				allFramed = false;
				}
				// The three steps together place DummyCenterObj at (camera x, camera y, 0).
				Vector3 dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
				dummyPosition.x = Camera.main.transform.position.x;
				GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
				dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
				dummyPosition.y = Camera.main.transform.position.y;
				GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
				dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
				dummyPosition.z = 0;
				GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
				// After both fingers lift, the pivot moves to the dummy point and the camera
				// recentres on it, unless the selection came from a double tap.
				if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				if (Input.GetTouch(1).phase == TouchPhase.Ended) {
				if (selectedWithDoubleClick == false) {
				GameObject.Find("RelativeCenterObj").transform.position = GameObject.Find("DummyCenterObj").transform.position;
				centerToRelativeCenterObj();
				cameraPosZ = Camera.main.transform.position.z;
				}
				isPanning = false;
				isZooming = false;
				}}
				} else
				if (Input.touchCount == 1) {
				if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				GameObject.Find("RelativeCenterObj").transform.position = GameObject.Find("DummyCenterObj").transform.position;
				centerToRelativeCenterObj();
				cameraPosZ = Camera.main.transform.position.z;
				}}
				} else
				if (Input.touchCount == 0) {
				panCameraTouch = false;
				}
				if (Input.touchCount == 1 && panCameraTouch == false) {
				Debug.Log($"panCameraTouch: {panCameraTouch}");
				Debug.Log($"framingItem: {framingItem}");
				Debug.Log($"ObjRotation_Script.isRotating: {ObjRotation_Script.isRotating}");
				touch = Input.GetTouch(0);
				// Selection happens on release, and not while rotating or framing; a hit clears
				// the old selection and hands the tag on, and a miss only clears it.
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				if (ObjRotation_Script.isRotating == false && framingItem == false) {
				Ray p = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				if (Physics.Raycast(p, out hit)) {
				deselectAll();
				string x = hit.collider.tag;
				Raycast(x);
				} else {
				deselectAll();
				selectedWithDoubleClick = false;
				}}}}
				// Every one-finger release that is not part of a rotation counts as a tap, and the
				// first tap records the time.
				if (Input.touchCount == 1) {
				if (Input.GetTouch(0).phase == TouchPhase.Ended && ObjRotation_Script.isRotating == false) {
				tapsCount = tapsCount + 1;
				if (tapsCount == 1) {
				firstTapTime = Time.time;
				}}
				}
				// A second tap within tapDelay of the first is a double tap. With tapDelay 0.3,
				// taps at 1.0 s and 1.2 s differ by 0.2, so the selected model or pin is centred
				// and framed.
				if (tapsCount > 1 && Time.time - firstTapTime < tapDelay) {
				tapsCount = 0;
				firstTapTime = 0;
				if (itemSelected || pinSelected) {
				centerSelectedObj();
				FrameItem();
				}} else
				if (tapsCount == 1 && Time.time - firstTapTime > tapDelay) {
				tapsCount = 0;
				} else
				if (tapsCount > 2 || Time.time - firstTapTime > tapDelay) {
				tapsCount = 0;
				}}
				} else
				if (isTouchDevice == false) {
				// Any mouse press closes help, even one over the interface.
				if (Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(0)) {
				if (helpVisible) {
				closeHelp();
				}}
				// Prevents camera panning and zooming over interface elements
				if (!EventSystem.current.IsPointerOverGameObject()) {
				// A pan starts with the right button or Ctrl+left; the start position is recorded
				// so the first frame's delta is zero.
				if (Input.GetMouseButtonDown(1) || (Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetMouseButtonDown(0)) {
				lastMousePosition = Input.mousePosition;
				}
				if (Input.GetMouseButton(1) || (Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetMouseButton(0)) {
				// The pixel delta is scaled by the camera distance and panSpeedMouse, then divided
				// by screen height. A 100 px move at z -10, speed 1 and height 1000 pans 1 unit.
				deltaMousePosition = (Input.mousePosition - lastMousePosition) * -cameraPosZ * panSpeedMouse;
				lastMousePosition = Input.mousePosition;
				mousePosX = (deltaMousePosition.x / (Screen.height * 1f));
				mousePosY = (deltaMousePosition.y / (Screen.height * 1f));
				Camera.main.transform.Translate(-mousePosX, -mousePosY, 0);
				if (mousePosX != 0 || mousePosY != 0) {
				isPanning = true;
				allFramed = false;
				enableAllPovButtons();
				}
				Vector3 dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
				dummyPosition.x = Camera.main.transform.position.x;
				GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
				dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
				dummyPosition.y = Camera.main.transform.position.y;
				GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
				dummyPosition = GameObject.Find("DummyCenterObj").transform.position;
				dummyPosition.z = 0;
				GameObject.Find("DummyCenterObj").transform.position = dummyPosition;
				}
				// Releasing the pan recentres on the dummy point; for the left button, Ctrl must
				// still be held at release.
				if (Input.GetMouseButtonUp(1) || (Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetMouseButtonUp(0)) {
				GameObject.Find("RelativeCenterObj").transform.position = GameObject.Find("DummyCenterObj").transform.position;
				centerToRelativeCenterObj();
				cameraPosZ = Camera.main.transform.position.z;
				isPanning = false;
				}
				if (Input.GetAxis("Mouse ScrollWheel") != 0) {
				if (!framingItem) {
				// The zoom step is proportional to distance: at z -10, scroll 0.1 and speed 1, z
				// becomes -9. The absolute z is set directly, and nothing happens while an item is
				// being framed.
				cameraPosZ += Input.GetAxis("Mouse ScrollWheel") * (-cameraPosZ * zoomSpeedMouse);
				Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, cameraPosZ);
				isZooming = true;
				allFramed = false;
				enableAllPovButtons();
				}} else
				{
				isZooming = false;
				}
				// A left click selects only on release and without Ctrl, since Ctrl+left pans;
				// because this sits inside the UI check, clicks on the interface never select.
				if (Input.GetMouseButtonUp(0) && ObjRotation_Script.isRotating == false && framingItem == false && !Input.GetKey(KeyCode.RightControl) && !Input.GetKey(KeyCode.LeftControl)) {
				Ray y = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(y, out hit)) {
				Debug.Log(hit.collider.gameObject.name);
				deselectAll();
				string x = hit.collider.tag;
				Raycast(x);
				} else {
				deselectAll();
				selectedWithDoubleClick = false;
				}}
				// Mouse double-clicks share tapsCount and firstTapTime with touch; the final
				// branch resets a count that is too high or out of time.
				if (Input.GetMouseButtonUp(0) && ObjRotation_Script.isRotating == false) {
				tapsCount = tapsCount + 1;
				if (tapsCount == 1) {
				firstTapTime = Time.time;
				}}
				if (tapsCount > 1 && Time.time - firstTapTime < tapDelay) {
				tapsCount = 0;
				firstTapTime = 0;
				if (itemSelected || pinSelected) {
				centerSelectedObj();
				FrameItem();
				}} else
				if (tapsCount > 2 || Time.time - firstTapTime > tapDelay) {
				tapsCount = 0;
				}}
				}
			}
		}
	}
	/// <summary>
	/// Each table name maps to its unselected color on materials[0], and for pins both the needle
	/// and the disc are recolored. An unknown table name changes no color but still clears the
	/// flag. The stored object names must still find live objects.
	/// </summary>
	public virtual void ResetColor () {
		if (itemSelected) {
			if (selectedModelTableName == "models_bones") {
				GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = unselectedBonesColor;
			} else if (selectedModelTableName == "models_muscles") {
				GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = unselectedMusclesColor;
			} else if (selectedModelTableName == "models_nerves") {
				GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = unselectedNervesColor;
			} else if (selectedModelTableName == "models_veins") {
				GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = unselectedVeinsColor;
			} else if (selectedModelTableName == "models_arteries") {
				GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = unselectedArteriesColor;
			}
			itemSelected = false;
		}
		if (pinSelected) {
			if (selectedPinTableName == "pins_bones") {
				GameObject.Find(selectedPinNeedleName).GetComponent<Renderer>().material.color = pinsBonesColor;
				selectedPinDisc.GetComponent<Renderer>().material.color = pinsBonesColor;
			} else if (selectedPinTableName == "pins_muscles") {
				GameObject.Find(selectedPinNeedleName).GetComponent<Renderer>().material.color = pinsMusclesColor;
				selectedPinDisc.GetComponent<Renderer>().material.color = pinsMusclesColor;
			} else if (selectedPinTableName == "pins_nerves") {
				GameObject.Find(selectedPinNeedleName).GetComponent<Renderer>().material.color = pinsNervesColor;
				selectedPinDisc.GetComponent<Renderer>().material.color = pinsNervesColor;
			} else if (selectedPinTableName == "pins_veins") {
				GameObject.Find(selectedPinNeedleName).GetComponent<Renderer>().material.color = pinsVeinsColor;
				selectedPinDisc.GetComponent<Renderer>().material.color = pinsVeinsColor;
			} else if (selectedPinTableName == "pins_arteries") {
				GameObject.Find(selectedPinNeedleName).GetComponent<Renderer>().material.color = pinsArteriesColor;
				selectedPinDisc.GetComponent<Renderer>().material.color = pinsArteriesColor;
			}
			pinSelected = false;
		}
	}
	/// <summary>
	/// "_hidden" is 7 characters, so "models_bones_hidden" gives "models_bones"; "_disc" is 5, so
	/// "pins_bones_disc" gives table "pins_bones" and group "bones" once "pins_" is dropped. Any
	/// other tag does nothing, leaving only the deselect done by the caller.
	/// </summary>
	public virtual void Raycast (string tag) {
		if (tag == "models_bones_hidden" || tag == "models_muscles_hidden" || tag == "models_nerves_hidden" || tag == "models_veins_hidden" || tag == "models_arteries_hidden") {
			selectedModelTableName = tag.Substring(0, tag.Length - 7);
			RaycastModel();
		} else {
			if (tag == "pins_bones_disc" || tag == "pins_muscles_disc" || tag == "pins_nerves_disc" || tag == "pins_veins_disc" || tag == "pins_arteries_disc") {
				selectedPinTableName = tag.Substring(0, tag.Length - 5);
				selectedPinGroupName = selectedPinTableName.Substring(5, selectedPinTableName.Length - 5);
				Debug.Log("selectedPinGroupName:" + selectedPinGroupName);
				RaycastPin();
			}}
	}
	/// <summary>
	/// The collider name is read from the shared hit, so this must run right after a successful
	/// raycast.
	/// </summary>
	public virtual void RaycastModel () {
		ResetColor();
		colliderModel = hit.collider;
		colliderName = hit.collider.name;
		Debug.Log("colliderName: " + colliderName);
		// The id is the text after the sixth character, and the object name is the first five
		// characters plus that id, so "abcde-42" gives id 42 and name "abcde42"; text that is not
		// numeric makes int.Parse throw.
		selectedModelIdString = colliderName.Substring(6, colliderName.Length - 6);
		selectedModelId = int.Parse(selectedModelIdString);
		Debug.Log("selectedModelTableName: " + selectedModelTableName);
		// Only the first element of the query result is used, so at least one row must come back.
		ArrayList a = selectedModelGroupIdReadDB();
		modelGroupId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(a[0]);
		selectedModelName = colliderName.Substring(0, 5) + selectedModelIdString;
		if (selectedModelTableName == "models_bones") {
			GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = selectedBonesColor;
		} else if (selectedModelTableName == "models_muscles") {
			GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = selectedMusclesColor;
		} else if (selectedModelTableName == "models_nerves") {
			GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = selectedNervesColor;
		} else if (selectedModelTableName == "models_veins") {
			GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = selectedVeinsColor;
		} else if (selectedModelTableName == "models_arteries") {
			GameObject.Find(selectedModelName).GetComponent<Renderer>().materials[0].color = selectedArteriesColor;
		}
		noSelection = false;
		itemSelected = true;
		pinSelected = false;
		// The hide buttons are enabled only when the item is not shown solo.
		if (itemSolo == false) {
			hideButton.GetComponent<UnityEngine.UI.Button>().interactable = true;
			hideButtonText.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		StartCoroutine_Auto(showDetailsPanel("model"));
		// In the Lite version every model or pin selection counts toward the banner.
		if (appVersionType == "Lite") {
			showCatfishBanner();
		}
	}
	public virtual void RaycastPin () {
		ResetColor();
		selectedPinDisc = hit.collider;
		colliderName = hit.collider.name;
		// The id starts at index 5, and the needle object's name is the first five characters plus
		// "A" plus the id.
		string a = colliderName.Substring(5, colliderName.Length - 5);
		selectedPinId = int.Parse(a);
		selectedPinNeedleName = colliderName.Substring(0, 5) + "A" + a;
		GameObject.Find(selectedPinNeedleName).GetComponent<Renderer>().material.color = selectedPinColor;
		selectedPinDisc.GetComponent<Renderer>().material.color = selectedPinColor;
		noSelection = false;
		itemSelected = false;
		pinSelected = true;
		selectedWithDoubleClick = false;
		// Layer -1 and time 0 restart the selection animation from its beginning even if it is
		// already playing.
		selectedPinDisc.GetComponent<Animator>().Play("PinsSelected", - 1, 0);
		StartCoroutine_Auto(showDetailsPanel("pin"));
		if (appVersionType == "Lite") {
			showCatfishBanner();
		}
	}
	/// <summary>
	/// The first banner appears when the counter equals 4, and the counter then jumps to 14. After
	/// that, each time counter / bannerCounterBlock (integer division) equals 14, the banner shows
	/// and the block grows by one. With block 2 the next banner comes at 28, with block 3 at 42, so
	/// a banner appears every 14 selections. Showing it turns off interactivity3d, which stops
	/// input in Update.
	/// </summary>
	public virtual void showCatfishBanner () {
		if (bannerCounter == 4) {
			bannerCatfishPanel.SetActive(true);
			interactivity3d = false;
			bannerCatfishPanel.GetComponent<Animator>().Play("FadeIn", - 1, 0);
			showHideInterface();
			GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonHide", - 1, 0);
			bannerCounter = 14;
			bannerCatfishVisible = true;
		}
		if (bannerCounter / bannerCounterBlock == 14) {
			bannerCounterBlock++;
			bannerCatfishPanel.SetActive(true);
			interactivity3d = false;
			bannerCatfishPanel.GetComponent<Animator>().Play("FadeIn", - 1, 0);
			showHideInterface();
			GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonHide", - 1, 0);
			bannerCatfishVisible = true;
		}
		bannerCounter++;
	}
	/// <summary>
	/// Fades the banner out, calls showHideInterface and plays the button's show animation, then
	/// turns input back on by setting interactivity3d.
	/// </summary>
	public virtual void closeCatfishBanner () {
		bannerCatfishPanel.GetComponent<Animator>().Play("FadeOut", - 1, 0);
		showHideInterface();
		GameObject.Find("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonShow", - 1, 0);
		interactivity3d = true;
		bannerCatfishVisible = false;
	}
}
