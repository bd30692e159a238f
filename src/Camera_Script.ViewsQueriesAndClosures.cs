/*
 * Restores hidden anatomy models, frames the camera on every visible model, switches between
 * orthographic views, forwards queries to the database helper and re-centers the scene around a
 * chosen point. unhideAll and frameAll change many shared fields: the selection lists, the solo
 * and layer flags, the bounding box extents and button interactivity. Both finish through
 * deselectAll, so callers see a cleared selection afterwards. Every re-centering method uses one
 * parenting sequence: move centerObj to a target point, hang ParentObj under it and the main
 * camera under ParentObj, move centerObj to the world origin so models and camera shift together,
 * then detach the camera. The nested state and action classes capture call arguments with an owner
 * so that a later Invoke can run showHideGroup, showHideGroupPins, FramePov, load_scene or
 * openAppStore, and the generator types hold the owner and per-run fields for a WaitForSeconds
 * sequence.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public partial class Camera_Script : MonoBehaviour
{
    /// <summary>
    /// Undoes hiding in two passes. First it brings back only the models named in the selected
    /// visible and hidden lists. Then, when solo mode is on, the muscle "more" button is
    /// interactable or single-layer mode is active, it restores every model in all five groups and
    /// resets the muscle layer UI. Visible-array entries come back with SetActive(true), while
    /// hidden-array entries only get their Collider enabled again and keep their active state.
    /// </summary>
    public virtual void unhideAll()
    {
        int a = default(int);
        int p = default(int);
        // Each model is compared by name against every entry of the selected list, so the cost is
        // models times entries. A name listed twice just reactivates the same object twice. The
        // same nested pattern repeats for muscles, nerves, veins and arteries.
        for (a = 0; a < bonesModelsVisibleArray.Length; a++)
        {
            for (p = 0; p < selectedVisibleModelsArray.length; p++)
            {
                if (object.Equals(bonesModelsVisibleArray[a].name, selectedVisibleModelsArray[p]))
                {
                    bonesModelsVisibleArray[a].SetActive(true);
                }
            }
        }
        for (a = 0; a < musclesModelsVisibleArray.Length; a++)
        {
            for (p = 0; p < selectedVisibleModelsArray.length; p++)
            {
                if (object.Equals(musclesModelsVisibleArray[a].name, selectedVisibleModelsArray[p]))
                {
                    musclesModelsVisibleArray[a].SetActive(true);
                }
            }
        }
        for (a = 0; a < nervesModelsVisibleArray.Length; a++)
        {
            for (p = 0; p < selectedVisibleModelsArray.length; p++)
            {
                if (object.Equals(nervesModelsVisibleArray[a].name, selectedVisibleModelsArray[p]))
                {
                    nervesModelsVisibleArray[a].SetActive(true);
                }
            }
        }
        for (a = 0; a < veinsModelsVisibleArray.Length; a++)
        {
            for (p = 0; p < selectedVisibleModelsArray.length; p++)
            {
                if (object.Equals(veinsModelsVisibleArray[a].name, selectedVisibleModelsArray[p]))
                {
                    veinsModelsVisibleArray[a].SetActive(true);
                }
            }
        }
        for (a = 0; a < arteriesModelsVisibleArray.Length; a++)
        {
            for (p = 0; p < selectedVisibleModelsArray.length; p++)
            {
                if (object.Equals(arteriesModelsVisibleArray[a].name, selectedVisibleModelsArray[p]))
                {
                    arteriesModelsVisibleArray[a].SetActive(true);
                }
            }
        }
        // The hidden arrays are matched against selectedHiddenModelsArray instead, and a match
        // re-enables that model's Collider; a matched model without a Collider throws here.
        for (a = 0; a < bonesModelsHiddenArray.Length; a++)
        {
            for (p = 0; p < selectedHiddenModelsArray.length; p++)
            {
                if (object.Equals(bonesModelsHiddenArray[a].name, selectedHiddenModelsArray[p]))
                {
                    bonesModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
                }
            }
        }
        for (a = 0; a < musclesModelsHiddenArray.Length; a++)
        {
            for (p = 0; p < selectedHiddenModelsArray.length; p++)
            {
                if (object.Equals(musclesModelsHiddenArray[a].name, selectedHiddenModelsArray[p]))
                {
                    musclesModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
                }
            }
        }
        for (a = 0; a < nervesModelsHiddenArray.Length; a++)
        {
            for (p = 0; p < selectedHiddenModelsArray.length; p++)
            {
                if (object.Equals(nervesModelsHiddenArray[a].name, selectedHiddenModelsArray[p]))
                {
                    nervesModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
                }
            }
        }
        for (a = 0; a < veinsModelsHiddenArray.Length; a++)
        {
            for (p = 0; p < selectedHiddenModelsArray.length; p++)
            {
                if (object.Equals(veinsModelsHiddenArray[a].name, selectedHiddenModelsArray[p]))
                {
                    veinsModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
                }
            }
        }
        for (a = 0; a < arteriesModelsHiddenArray.Length; a++)
        {
            for (p = 0; p < selectedHiddenModelsArray.length; p++)
            {
                if (object.Equals(arteriesModelsHiddenArray[a].name, selectedHiddenModelsArray[p]))
                {
                    arteriesModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
                }
            }
        }
        // Both selection lists are emptied only after every group has been processed, because each
        // loop above reads them.
        selectedVisibleModelsArray.Clear();
        selectedHiddenModelsArray.Clear();
        // The visible-models list is rebuilt from allModelsHiddenArray, and frameAll later
        // converts this list to GameObject[] to measure bounds.
        allVisibleModelsArray = new UnityScript.Lang.Array(allModelsHiddenArray);
        ((Button)filterButton.GetComponent(typeof(Button))).interactable = true;
        // This check runs before itemSolo is cleared further down. With pins shown, the bones pin
        // toggle off and modelGroupIdIsolated equal to 1, showHidePins is called once here.
        if (itemSolo && pinsVisible)
        {
            if ((!(pinsBonesToggleIsOn) && (modelGroupIdIsolated == 1)))
            {
                showHidePins();
            }
        }
        // Full restore branch. When solo mode is on, the muscle "more" button is interactable or
        // the layer mode is singleLayer, every model in all five groups is reactivated and every
        // hidden-array collider enabled, without consulting the lists cleared above.
        if (itemSolo || ((Button)musclesLayerMoreButton.GetComponent(typeof(Button))).interactable || musclesLayersMode == "singleLayer")
        {
            for (a = 0; a < bonesModelsVisibleArray.Length; a++)
            {
                bonesModelsVisibleArray[a].SetActive(true);
            }
            for (a = 0; a < bonesModelsHiddenArray.Length; a++)
            {
                bonesModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
            }
            for (a = 0; a < musclesModelsVisibleArray.Length; a++)
            {
                musclesModelsVisibleArray[a].SetActive(true);
            }
            for (a = 0; a < musclesModelsHiddenArray.Length; a++)
            {
                musclesModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
            }
            for (a = 0; a < nervesModelsVisibleArray.Length; a++)
            {
                nervesModelsVisibleArray[a].SetActive(true);
            }
            for (a = 0; a < nervesModelsHiddenArray.Length; a++)
            {
                nervesModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
            }
            for (a = 0; a < veinsModelsVisibleArray.Length; a++)
            {
                veinsModelsVisibleArray[a].SetActive(true);
            }
            for (a = 0; a < veinsModelsHiddenArray.Length; a++)
            {
                veinsModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
            }
            for (a = 0; a < arteriesModelsVisibleArray.Length; a++)
            {
                arteriesModelsVisibleArray[a].SetActive(true);
            }
            for (a = 0; a < arteriesModelsHiddenArray.Length; a++)
            {
                arteriesModelsHiddenArray[a].GetComponent<Collider>().enabled = true;
            }
            // Solo is cleared only here, so the pins check above still saw the old value, while
            // everything after this line and later calls see false.
            itemSolo = false;
            // With muscles shown, the layer counter jumps to maxMusclesLayer, so the "more" button
            // is disabled and the "less" button enabled to match the top layer.
            if (muscles_group)
            {
                currentMusclesLayer = maxMusclesLayer;
                ((Button)musclesLayersModeButton.GetComponent(typeof(Button))).interactable = true;
                // Color is a value type, so the Text color is read into a local, its alpha set to
                // 0.9 and the whole struct written back; assigning .a on the property directly
                // would not compile.
                float x = 0.9f;
                Color y = ((Text)musclesLayersModeButtonText.GetComponent(typeof(Text))).color;
                float z;
                y.a = (z = x);
                Color @as;
                ((Text)musclesLayersModeButtonText.GetComponent(typeof(Text))).color = (@as = y);
                ((Button)musclesLayerMoreButton.GetComponent(typeof(Button))).interactable = false;
                ((Button)musclesLayerLessButton.GetComponent(typeof(Button))).interactable = true;
            }
            // Leaves single-layer mode by toggling it through musclesLayersModeSwitch, which is
            // called only when the mode string is exactly "singleLayer".
            if ((musclesLayersMode == "singleLayer"))
            {
                musclesLayersModeSwitch();
            }
            // Pins are re-shown after the models are back, and only when the pins flag is already
            // set.
            if (pinsVisible)
            {
                ShowPins();
            }
        }
        // The pins buttons are re-enabled if at least one of the five pin group toggles is on;
        // otherwise their interactivity stays as it was.
        if (pinsBonesToggleIsOn || pinsMusclesToggleIsOn || pinsNervesToggleIsOn || pinsVeinsToggleIsOn || pinsArteriesToggleIsOn)
        {
            ((Button)pinsButton.GetComponent(typeof(Button))).interactable = true;
            ((Button)pinsButtonText.GetComponent(typeof(Button))).interactable = true;
        }
        ((Button)unhideAllButton.GetComponent(typeof(Button))).interactable = false;
        ((Button)unhideAllButtonText.GetComponent(typeof(Button))).interactable = false;
        // The hide buttons follow itemSelected here, but deselectAll at the end disables them
        // again whenever hideButton is active in the hierarchy.
        if (itemSelected)
        {
            ((Button)hideButton.GetComponent(typeof(Button))).interactable = true;
            ((Button)hideButtonText.GetComponent(typeof(Button))).interactable = true;
        }
        else
        {
            ((Button)hideButton.GetComponent(typeof(Button))).interactable = false;
            ((Button)hideButtonText.GetComponent(typeof(Button))).interactable = false;
        }
        // bonesExtraPins is optional, so it is reactivated only when assigned.
        if ((bonesExtraPins != null))
        {
            bonesExtraPins.SetActive(true);
        }
        // Ends with a full deselection, which resets colors, sets noSelection and closes the
        // details panel if it is open.
        deselectAll();
    }
    /// <summary>
    /// Frames the camera on everything visible. It marks the All point-of-view button as current,
    /// re-centers the scene on ParentObj and measures the combined axis-aligned bounds of every
    /// visible model. It then hands those bounds to frameItemCamera through the six min and max
    /// fields.
    /// </summary>
    public virtual void frameAll()
    {
        enableAllPovButtons();
        ((Button)povButtonAll.GetComponent(typeof(Button))).interactable = false;
        ((Image)povButtonAll.GetComponent(typeof(Image))).color = new Color(1, 1, 1);
        ((Text)povButtonAllText.GetComponent(typeof(Text))).color = new Color(1, 1, 1, 1);
        //cada vez centrarlo en el centro de los objectos
        unparentAllFromCenterObj();
        // The centering steps are written out inline and match centerParentObj step for step, so
        // ParentObj's own position becomes the world origin and the camera keeps its view relative
        // to the models.
        centerObj.transform.position = GameObject.Find("ParentObj").transform.position;
        parentAllToCenterObj();
        parentCameraToCenterObj();
        resetPosCenterObj();
        unparentCameraFromCenterObj();
        // DummyCenterObj is placed at the origin separately from the parenting above.
        GameObject.Find("DummyCenterObj").transform.position = new Vector3(0, 0, 0);
        int a = default(int);
        GameObject[] p = null;
        // The list must hold at least one model, and each needs a Renderer. p[0] seeds every
        // extent without a length check, so an empty list throws IndexOutOfRangeException.
        p = ((GameObject[])(allVisibleModelsArray.ToBuiltin(typeof(GameObject))));
        // Each axis starts from the first model's bounds and widens over the rest. For two models
        // with bounds.max.x 1.5 and 3.0, maxBoundingBoxX ends at 3.0; with bounds.min.x -2.0 and
        // 0.5, minBoundingBoxX ends at -2.0. Renderer bounds are in world space, so they already
        // reflect the re-centering above.
        maxBoundingBoxX = p[0].GetComponent<Renderer>().bounds.max.x;
        for (a = 1; a < p.Length; a++)
        {
            if ((p[a].GetComponent<Renderer>().bounds.max.x > maxBoundingBoxX))
            {
                maxBoundingBoxX = p[a].GetComponent<Renderer>().bounds.max.x;
            }
        }
        minBoundingBoxX = p[0].GetComponent<Renderer>().bounds.min.x;
        for (a = 1; a < p.Length; a++)
        {
            if ((p[a].GetComponent<Renderer>().bounds.min.x < minBoundingBoxX))
            {
                minBoundingBoxX = p[a].GetComponent<Renderer>().bounds.min.x;
            }
        }
        maxBoundingBoxY = p[0].GetComponent<Renderer>().bounds.max.y;
        for (a = 1; a < p.Length; a++)
        {
            if ((p[a].GetComponent<Renderer>().bounds.max.y > maxBoundingBoxY))
            {
                maxBoundingBoxY = p[a].GetComponent<Renderer>().bounds.max.y;
            }
        }
        minBoundingBoxY = p[0].GetComponent<Renderer>().bounds.min.y;
        for (a = 1; a < p.Length; a++)
        {
            if ((p[a].GetComponent<Renderer>().bounds.min.y < minBoundingBoxY))
            {
                minBoundingBoxY = p[a].GetComponent<Renderer>().bounds.min.y;
            }
        }
        maxBoundingBoxZ = p[0].GetComponent<Renderer>().bounds.max.z;
        for (a = 1; a < p.Length; a++)
        {
            if ((p[a].GetComponent<Renderer>().bounds.max.z > maxBoundingBoxZ))
            {
                maxBoundingBoxZ = p[a].GetComponent<Renderer>().bounds.max.z;
            }
        }
        minBoundingBoxZ = p[0].GetComponent<Renderer>().bounds.min.z;
        for (a = 1; a < p.Length; a++)
        {
            if ((p[a].GetComponent<Renderer>().bounds.min.z < minBoundingBoxZ))
            {
                minBoundingBoxZ = p[a].GetComponent<Renderer>().bounds.min.z;
            }
        }
        // frameItemCamera is called only after all six extents are updated.
        frameItemCamera();
        allFramed = true;
        // If solo mode is still on, frameAll also restores all models, and unhideAll clears
        // itemSolo through its full restore branch.
        if (itemSolo)
        {
            unhideAll();
        }
        buttonPinsEnabled = true;
        deselectAll();
    }
    /// <summary>
    /// Clears all six view flags and zeroes orthoViewTime before raising orthoViewAni. Each
    /// show*View method calls this first, so exactly one view flag is true when it returns.
    /// </summary>
    public virtual void resetOrthoViews()
    {
        orthoViewTime = 0;
        antView = false;
        posView = false;
        latView = false;
        medView = false;
        supView = false;
        infView = false;
        orthoViewAni = true;
    }
    /// <summary>
    /// Makes antView the only active view flag, re-enables all orthographic buttons, then disables
    /// and highlights this one so the current view cannot be picked again. Unlike the other five,
    /// its label comes from the separate povAntButtonText object rather than a Text child of the
    /// button.
    /// </summary>
    public virtual void showAntView()
    {
        resetOrthoViews();
        antView = true;
        enableAllPovOrthoButtons();
        ((Button)povAntButton.GetComponent(typeof(Button))).interactable = false;
        ((Image)povAntButton.GetComponent(typeof(Image))).color = new Color(1, 1, 1);
        ((Text)povAntButtonText.GetComponent(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
    }
    /// <summary>
    /// Same pattern for posView. The label Text is looked up among the button's children, so
    /// without a Text child the color assignment throws.
    /// </summary>
    public virtual void showPosView()
    {
        resetOrthoViews();
        posView = true;
        enableAllPovOrthoButtons();
        ((Button)povPosButton.GetComponent(typeof(Button))).interactable = false;
        ((Image)povPosButton.GetComponent(typeof(Image))).color = new Color(1, 1, 1);
        ((Text)povPosButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
    }
    public virtual void showLatView()
    {
        resetOrthoViews();
        latView = true;
        enableAllPovOrthoButtons();
        ((Button)povLatButton.GetComponent(typeof(Button))).interactable = false;
        ((Image)povLatButton.GetComponent(typeof(Image))).color = new Color(1, 1, 1);
        ((Text)povLatButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
    }
    public virtual void showMedView()
    {
        resetOrthoViews();
        medView = true;
        enableAllPovOrthoButtons();
        ((Button)povMedButton.GetComponent(typeof(Button))).interactable = false;
        ((Image)povMedButton.GetComponent(typeof(Image))).color = new Color(1, 1, 1);
        ((Text)povMedButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
    }
    public virtual void showSupView()
    {
        resetOrthoViews();
        supView = true;
        enableAllPovOrthoButtons();
        ((Button)povSupButton.GetComponent(typeof(Button))).interactable = false;
        ((Image)povSupButton.GetComponent(typeof(Image))).color = new Color(1, 1, 1);
        ((Text)povSupButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
    }
    public virtual void showInfView()
    {
        resetOrthoViews();
        infView = true;
        enableAllPovOrthoButtons();
        ((Button)povInfButton.GetComponent(typeof(Button))).interactable = false;
        ((Image)povInfButton.GetComponent(typeof(Image))).color = new Color(1, 1, 1);
        ((Text)povInfButton.GetComponentInChildren(typeof(Text))).color = new Color(0.25f, 0.25f, 0.25f);
    }
    /// <summary>
    /// Each query wrapper forwards to db with the current selection fields. The result reflects
    /// whatever groupId, regionId, sceneId or selected model and pin values are set at call time,
    /// and no wrapper caches a result.
    /// </summary>
    public virtual ArrayList groupsReadDB()
    {
        return db.groupsReadDB();
    }
    public virtual ArrayList scenesReadDB()
    {
        return db.scenesReadDB(groupId, regionId);
    }
    public virtual ArrayList scenePinsEnabledReadDB()
    {
        return db.scenePinsEnabledReadDB(sceneId);
    }
    public virtual ArrayList povReadDB()
    {
        return db.povReadDB(sceneId);
    }
    public virtual ArrayList detailsReadDB()
    {
        return db.detailsReadDB(selectedModelTableName, selectedModelId);
    }
    public virtual ArrayList detailsMuscleReadDB()
    {
        return db.detailsMuscleReadDB(selectedModelId);
    }
    public virtual ArrayList detailsPinReadDB()
    {
        return db.detailsPinReadDB(selectedPinTableName, selectedPinId);
    }
    public virtual ArrayList musclesLayersReadDB()
    {
        return db.musclesLayersReadDB();
    }
    /// <summary>
    /// The type argument passes through unchanged, alongside selectedModelId and modelGroupId.
    /// </summary>
    public virtual ArrayList galleryReadDB(string type)
    {
        return db.galleryReadDB(selectedModelId, modelGroupId, type);
    }
    public virtual ArrayList galleryPinReadDB()
    {
        return db.galleryPinReadDB(selectedPinId, selectedPinGroupName);
    }
    public virtual ArrayList selectedModelGroupIdReadDB()
    {
        return db.selectedModelGroupIdReadDB(selectedModelTableName, selectedModelId);
    }
    public virtual ArrayList storeReadDB()
    {
        return db.storeReadDB();
    }
    /// <summary>
    /// Clears the selection state: colors go back through ResetColor and noSelection is set. The
    /// details panel and the hide buttons are touched only when they are active in the hierarchy.
    /// </summary>
    public virtual void deselectAll()
    {
        Debug.Log("deselectAll");
        ResetColor();
        noSelection = true;
        if (detailsPanel.activeInHierarchy)
        {
            hideDetailsPanel();
        }
        if (hideButton.activeInHierarchy)
        {
            ((Button)hideButton.GetComponent(typeof(Button))).interactable = false;
            ((Button)hideButtonText.GetComponent(typeof(Button))).interactable = false;
        }
    }
    /// <summary>
    /// Only ParentObj is re-parented under centerObj; everything beneath ParentObj moves with it
    /// from then on.
    /// </summary>
    public virtual void parentAllToCenterObj()
    {
        GameObject.Find("ParentObj").transform.parent = centerObj.transform;
    }
    public virtual void unparentAllFromCenterObj()
    {
        GameObject.Find("ParentObj").transform.parent = null;
    }
    /// <summary>
    /// The main camera is attached to ParentObj, not to centerObj, so moving centerObj carries the
    /// camera through ParentObj.
    /// </summary>
    public virtual void parentCameraToCenterObj()
    {
        Camera.main.transform.parent = GameObject.Find("ParentObj").transform;
    }
    public virtual void unparentCameraFromCenterObj()
    {
        Camera.main.transform.parent = null;
    }
    public virtual void moveCenterObjToParentObj()
    {
        centerObj.transform.position = GameObject.Find("ParentObj").transform.position;
    }
    public virtual void resetPosCenterObj()
    {
        centerObj.transform.position = new Vector3(0, 0, 0);
    }
    /// <summary>
    /// Re-centers on the object from the last raycast stored in hit, so hit.collider must be set.
    /// For a hit object at (2, 0, 1), centerObj moves there. Resetting centerObj to the origin then
    /// shifts ParentObj and the camera by (-2, 0, -1), which puts the hit object's pivot at the
    /// origin.
    /// </summary>
    public virtual void centerSelectedObj()
    {
        // ParentObj must be detached first because it stays under centerObj after each centering;
        // otherwise moving centerObj to the target would drag the models along.
        unparentAllFromCenterObj();
        centerObj.transform.position = hit.collider.transform.position;
        parentAllToCenterObj();
        parentCameraToCenterObj();
        resetPosCenterObj();
        // The camera is detached after the shift, so later moves of centerObj no longer carry it;
        // ParentObj stays under centerObj until the next unparent.
        unparentCameraFromCenterObj();
    }
    public virtual void centerParentObj()
    {
        unparentAllFromCenterObj();
        moveCenterObjToParentObj();
        parentAllToCenterObj();
        parentCameraToCenterObj();
        resetPosCenterObj();
        unparentCameraFromCenterObj();
    }
    /// <summary>
    /// RelativeCenterObj is parented to centerObj only for the reset, so it shifts with the models
    /// and ends at the origin. It is then detached so later centerings do not move it.
    /// </summary>
    public virtual void centerToRelativeCenterObj()
    {
        unparentAllFromCenterObj();
        centerObj.transform.position = GameObject.Find("RelativeCenterObj").transform.position;
        parentAllToCenterObj();
        parentCameraToCenterObj();
        GameObject.Find("RelativeCenterObj").transform.parent = centerObj.transform;
        resetPosCenterObj();
        GameObject.Find("RelativeCenterObj").transform.parent = null;
        unparentCameraFromCenterObj();
    }
    /// <summary>
    /// Uses the stored itemSoloSelectedPos as the target, so the result depends on when that field
    /// was last written.
    /// </summary>
    public virtual void centerLastSoloSelectedObj()
    {
        unparentAllFromCenterObj();
        centerObj.transform.position = itemSoloSelectedPos;
        parentAllToCenterObj();
        parentCameraToCenterObj();
        resetPosCenterObj();
        unparentCameraFromCenterObj();
    }
    /// <summary>
    /// Sets two tuning fields, deviceMemoryLimit and zoomSpeedTouch, to fixed values.
    /// </summary>
    public virtual void Main()
    {
        deviceMemoryLimit = 1600;
        zoomSpeedTouch = 3f;
    }
    /// <summary>
    /// Each state class holds the arguments of one deferred call and is a plain field holder with
    /// no logic.
    /// </summary>
    [Serializable]
    internal class ShowHideGroupState
    {
        internal string groupName;
        public ShowHideGroupState()
        {
        }
    }
    [Serializable]
    internal class ShowHideGroupPinsState
    {
        internal string groupName;
        public ShowHideGroupPinsState()
        {
        }
    }
    [Serializable]
    internal class FramePovState
    {
        internal int firstValue;
        internal int secondValue;
        public FramePovState()
        {
        }
    }
    [Serializable]
    internal class LoadSceneState
    {
        internal int sceneNumber;
        internal string sceneName;
        public LoadSceneState()
        {
        }
    }
    [Serializable]
    internal class OpenAppStoreState
    {
        internal int storeItem;
        public OpenAppStoreState()
        {
        }
    }
    /// <summary>
    /// Each action pairs a state with its owning Camera_Script and forwards the stored values in
    /// Invoke. Changing a state's fields before Invoke changes what the call receives.
    /// </summary>
    [Serializable]
    internal class ShowHideGroupAction
    {
        internal Camera_Script.ShowHideGroupState state;
        internal Camera_Script owner;
        public ShowHideGroupAction(Camera_Script.ShowHideGroupState state, Camera_Script owner)
        {
            this.state = state;
            this.owner = owner;
        }
        public void Invoke()
        {
            owner.showHideGroup(state.groupName);
        }
    }
    [Serializable]
    internal class ShowHideGroupPinsAction
    {
        internal Camera_Script.ShowHideGroupPinsState state;
        internal Camera_Script owner;
        public ShowHideGroupPinsAction(Camera_Script.ShowHideGroupPinsState state, Camera_Script owner)
        {
            this.state = state;
            this.owner = owner;
        }
        public void Invoke()
        {
            owner.showHideGroupPins(state.groupName);
        }
    }
    /// <summary>
    /// FramePovAction takes the owner first and the state second, unlike the other actions; Invoke
    /// passes firstValue and secondValue to FramePov in that order.
    /// </summary>
    [Serializable]
    internal class FramePovAction
    {
        internal Camera_Script owner;
        internal Camera_Script.FramePovState state;
        public FramePovAction(Camera_Script owner, Camera_Script.FramePovState state)
        {
            this.owner = owner;
            this.state = state;
        }
        public void Invoke()
        {
            owner.FramePov(state.firstValue, state.secondValue);
        }
    }
    /// <summary>
    /// load_scene receives sceneNumber and sceneName together, so both must be set on the state
    /// before Invoke.
    /// </summary>
    [Serializable]
    internal class LoadSceneAction
    {
        internal Camera_Script.LoadSceneState state;
        internal Camera_Script owner;
        public LoadSceneAction(Camera_Script.LoadSceneState state, Camera_Script owner)
        {
            this.state = state;
            this.owner = owner;
        }
        public void Invoke()
        {
            owner.load_scene(state.sceneNumber, state.sceneName);
        }
    }
    [Serializable]
    internal class OpenAppStoreAction
    {
        internal Camera_Script.OpenAppStoreState state;
        internal Camera_Script owner;
        public OpenAppStoreAction(Camera_Script.OpenAppStoreState state, Camera_Script owner)
        {
            this.state = state;
            this.owner = owner;
        }
        public void Invoke()
        {
            owner.openAppStore(state.storeItem);
        }
    }
    [Serializable]
    internal sealed partial class SelectedObjGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The generator stores only selectedObj and owner. GetEnumerator builds a fresh enumerator
        /// from them on each call, so every enumeration starts over with its own fields.
        /// </summary>
        internal string selectedObj;
        internal Camera_Script owner;
        public SelectedObjGenerator(string selectedObj, Camera_Script owner)
        {
            this.selectedObj = selectedObj;
            this.owner = owner;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new SelectedObjGenerator.SelectedObjEnumerator(selectedObj, owner);
        }
        [Serializable]
        internal sealed partial class SelectedObjEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Gallery lists, details lists, rows and row enumerators exist both for the selected
            /// model and for the pin. They are instance fields, so each enumerator keeps its own
            /// lists and cursors between steps.
            /// </summary>
            internal System.Collections.ArrayList galleryNameArrayList;
            internal string mainName;
            internal string secondaryName;
            internal System.Collections.ArrayList detailsArrayList;
            internal System.Collections.ArrayList mainRow;
            internal System.Collections.IEnumerator mainEnumerator;
            internal System.Collections.ArrayList secondaryRow;
            internal System.Collections.IEnumerator secondaryEnumerator;
            internal System.Collections.ArrayList galleryPinArrayList;
            internal System.Collections.ArrayList detailsPinArrayList;
            internal System.Collections.ArrayList pinMainRow;
            internal System.Collections.IEnumerator pinMainEnumerator;
            internal System.Collections.ArrayList pinSecondaryRow;
            internal System.Collections.IEnumerator pinSecondaryEnumerator;
            internal string selectedObj;
            internal Camera_Script owner;
            public SelectedObjEnumerator(string selectedObj, Camera_Script owner)
            {
                this.selectedObj = selectedObj;
                this.owner = owner;
            }
        }
    }
}
