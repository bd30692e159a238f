/*
 * Builds the filter panel of per-group show and pin toggles from the group table, and keeps group
 * visibility, pin controls and the combined model list in step as those toggles change.
 * load_filterGroupsToggles reads rows from groupsReadDB and picks each display name for
 * languageMain. For each of groups 1, 2, 4, 5 and 6 that has visible models it adds one row with a
 * group toggle and a pins toggle, restoring both from flags kept on the class. The toggles are
 * named "Group <relation> Toggle" and "Group <relation> Pins Toggle"; the listeners wired here
 * pass that relation to showHideGroup or showHideGroupPins, and showHideGroup finds the toggles
 * again by those names with GameObject.Find. showHideGroup updates numberOfVisibleGroups, the
 * per-group flags and the muscle layer buttons, rebuilds allModelsHiddenArray from the groups that
 * are on, and locks the toggle of a lone visible group so it stays on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class Camera_Script : MonoBehaviour
{
    /// <summary>
    /// Reads the group table, the per-group model and pin arrays and the saved toggle flags, so all
    /// of them must be set before this runs. It adds rows under filterGroupsPanel and removes none.
    /// </summary>
    public virtual void load_filterGroupsToggles()
    {
        // Each row is an ArrayList: index 0 is the group number, 1 the relation (also the fallback
        // name), and 2 to 10 the names in it, fr, de, jp, ko, zh, ru, es and pt.
        var groupsReadDBArrayList = groupsReadDB();
        // Three parallel arrays with one entry per table row in read order, so index i in each
        // refers to the same group.
        var groupsIntArray = new UnityScript.Lang.Array();
        var groupsLangArray = new UnityScript.Lang.Array();
        var groupsRelationArray = new UnityScript.Lang.Array();
        foreach (var item in groupsReadDBArrayList)
        {
            // The as cast yields null for a row that isn't an ArrayList, and the indexing below
            // would then throw.
            var itemArrayList = item as System.Collections.ArrayList;
            var groupInt = RuntimeServices.UnboxInt32(itemArrayList[0]);
            string itemLang = null;
            var itemRelation = (itemArrayList[1]) as string;
            // Picks the name column for languageMain; any other code, including en or null, falls
            // back to column 1, the relation itself. For example, languageMain "de" reads column
            // 4.
            if (languageMain == "it")
            {
                itemLang = (itemArrayList[2]) as string;
            }
            else
            {
                if (languageMain == "fr")
                {
                    itemLang = (itemArrayList[3]) as string;
                }
                else
                {
                    if (languageMain == "de")
                    {
                        itemLang = (itemArrayList[4]) as string;
                    }
                    else
                    {
                        if (languageMain == "jp")
                        {
                            itemLang = (itemArrayList[5]) as string;
                        }
                        else
                        {
                            if (languageMain == "ko")
                            {
                                itemLang = (itemArrayList[6]) as string;
                            }
                            else
                            {
                                if (languageMain == "zh")
                                {
                                    itemLang = (itemArrayList[7]) as string;
                                }
                                else
                                {
                                    if (languageMain == "ru")
                                    {
                                        itemLang = (itemArrayList[8]) as string;
                                    }
                                    else
                                    {
                                        if (languageMain == "es")
                                        {
                                            itemLang = (itemArrayList[9]) as string;
                                        }
                                        else
                                        {
                                            if (languageMain == "pt")
                                            {
                                                itemLang = (itemArrayList[10]) as string;
                                            }
                                            else
                                            {
                                                itemLang = (itemArrayList[1]) as string;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            groupsIntArray.Add(groupInt);
            groupsLangArray.Add(itemLang);
            groupsRelationArray.Add(itemRelation);
        }
        var groupHeight = -130f;
        var groupPosY = groupHeight - ((filterGroupToggle.GetComponent(typeof(RectTransform))) as RectTransform).rect.height;
        // Reset here and counted per row built whose group is on. After this, showHideGroup keeps
        // it in step by adding or subtracting one on every toggle change.
        numberOfVisibleGroups = 0;
        // Holds the relation of the row being built; it goes into both toggle names and into the
        // listeners.
        string itGroupRelation = null;
        // After the loop it holds the relation of the last row built whose group is on. When
        // exactly one group is on, that is the only one.
        string visibleGroupRelation = null;
        for (var i = 0; i < groupsIntArray.length; i++)
        {
            // A row is built only for group numbers 1, 2, 4, 5 and 6, and only when that group's
            // visible model array is not empty. Any other number, such as 3, gets no row, and
            // group 1 with an empty bonesModelsVisibleArray is skipped too.
            if (((RuntimeServices.EqualityOperator(groupsIntArray[i], 1) && bonesModelsVisibleArray.Length > 0) ||
                 (RuntimeServices.EqualityOperator(groupsIntArray[i], 2) && musclesModelsVisibleArray.Length > 0) ||
                 (RuntimeServices.EqualityOperator(groupsIntArray[i], 4) && veinsModelsVisibleArray.Length > 0) ||
                 (RuntimeServices.EqualityOperator(groupsIntArray[i], 5) && arteriesModelsVisibleArray.Length > 0) ||
                 (RuntimeServices.EqualityOperator(groupsIntArray[i], 6) && nervesModelsVisibleArray.Length > 0)))
            {
                var groupNameString = (groupsLangArray[i]) as string;
                itGroupRelation = (groupsRelationArray[i]) as string;
                var itGroupInt = RuntimeServices.UnboxInt32(groupsIntArray[i]);
                // SetParent with worldPositionStays false keeps each prefab's local layout under
                // its new parent instead of its world position.
                GameObject filterGroupNamePanelPrefab = GameObject.Instantiate(filterGroupRowPanel);
                filterGroupNamePanelPrefab.transform.SetParent(filterGroupsPanel.transform, false);
                Toggle filterGroupPanelToggle = GameObject.Instantiate(filterGroupToggle);
                filterGroupPanelToggle.transform.SetParent(filterGroupNamePanelPrefab.transform, false);
                (filterGroupPanelToggle.GetComponentInChildren(typeof(Text)) as Text).text = groupNameString;
                // These names must stay "Group " + relation + " Toggle" and " Pins Toggle":
                // showHideGroup and the one-group lock below find the objects by exactly these
                // strings. showHideGroup's branches match only the relations "Bones", "Muscles",
                // "Nerves", "Veins" and "Arteries".
                filterGroupPanelToggle.name = ((("Group " + itGroupRelation) + " Toggle"));
                Toggle filterGroupPanelPinsToggle = GameObject.Instantiate(filterGroupPinsToggle);
                filterGroupPanelPinsToggle.transform.SetParent(filterGroupNamePanelPrefab.transform, false);
                filterGroupPanelPinsToggle.name = ((("Group " + itGroupRelation) + " Pins Toggle"));
                // The row takes the state kept for its group, before its listeners are added so
                // that setting isOn calls nothing.
                filterGroupPanelToggle.isOn = (itGroupInt == 1 && bonesToggleIsOn) || (itGroupInt == 2 && musclesToggleIsOn) || (itGroupInt == 4 && veinsToggleIsOn) || (itGroupInt == 5 && arteriesToggleIsOn) || (itGroupInt == 6 && nervesToggleIsOn);
                // The pins toggle's state and whether it can be clicked come from flags that
                // showHideGroup sets, so a rebuilt panel shows them as they were left.
                filterGroupPanelPinsToggle.isOn = (itGroupInt == 1 && pinsBonesToggleIsOn) || (itGroupInt == 2 && pinsMusclesToggleIsOn) || (itGroupInt == 4 && pinsVeinsToggleIsOn) || (itGroupInt == 5 && pinsArteriesToggleIsOn) || (itGroupInt == 6 && pinsNervesToggleIsOn);
                filterGroupPanelPinsToggle.interactable = (itGroupInt == 1 && groupBonesPinsToggleEnabled) || (itGroupInt == 2 && groupMusclesPinsToggleEnabled) || (itGroupInt == 4 && groupVeinsPinsToggleEnabled) || (itGroupInt == 5 && groupArteriesPinsToggleEnabled) || (itGroupInt == 6 && groupNervesPinsToggleEnabled);
                // The listeners capture this row's relation through the grName parameter, so each
                // toggle reports its own group.
                var toggle = (filterGroupPanelToggle.GetComponent(typeof(Toggle))) as Toggle;
                AddListenerToggleGroup(toggle, itGroupRelation);
                var togglePins = (filterGroupPanelPinsToggle.GetComponent(typeof(Toggle))) as Toggle;
                AddListenerToggleGroupPins(togglePins, itGroupRelation);
                // Only rows whose toggle came out on are counted, so groups kept off don't add to
                // the total.
                if (filterGroupPanelToggle.isOn)
                {
                    numberOfVisibleGroups++;
                    visibleGroupRelation = itGroupRelation;
                }
            }
        }
        // With exactly one group on, its toggle is made unclickable so the last shown group can't
        // be switched off. With two or more on, all toggles stay clickable.
        if (numberOfVisibleGroups == 1)
        {
            var toggleNumberOfGroup = GameObject.Find(((("Group " + visibleGroupRelation) + " Toggle"))).GetComponent(typeof(Toggle)) as Toggle;
            (toggleNumberOfGroup as Selectable).interactable = false;
        }
        // The container may grow to 90% of the screen height and is clamped and scrolled past
        // that. On a 1080-pixel screen the limit is 972, so a 1000-pixel container is set to 972
        // high with scrolling on, while a 900-pixel one is left as is with scrolling off.
        var maxScrollPanelHeight = Screen.height * 0.9f;
        if ((((filterGroupsContainerPanel.GetComponent(typeof(RectTransform))) as RectTransform).rect.height >= maxScrollPanelHeight))
        {
            (((filterGroupsContainerPanel.GetComponent(typeof(RectTransform))) as RectTransform)).sizeDelta = new Vector2((((filterGroupsContainerPanel.GetComponent(typeof(RectTransform))) as RectTransform)).sizeDelta.x, maxScrollPanelHeight);
            filterGroupsScrollPanel.GetComponent<ScrollRect>().enabled = true;
        }
        else
        {
            filterGroupsScrollPanel.GetComponent<ScrollRect>().enabled = false;
        }
        // The pins button is usable only if at least one shown group has pins.
        if ((bones_group && pinsBonesArray.Length > 0) || (muscles_group && pinsMusclesArray.Length > 0) || (nerves_group && pinsNervesArray.Length > 0) || (veins_group && pinsVeinsArray.Length > 0) || (arteries_group && pinsArteriesArray.Length > 0))
        {
            (pinsButton.GetComponent(typeof(Button)) as Button).interactable = true;
            (pinsButtonText.GetComponent(typeof(Button)) as Button).interactable = true;
        }
        else
        {
            (pinsButton.GetComponent(typeof(Button)) as Button).interactable = false;
            (pinsButtonText.GetComponent(typeof(Button)) as Button).interactable = false;
        }
    } //load_filterGroupsToggles
      //Set group toggles
    public virtual void AddListenerToggleGroup(Toggle toggle, string grName)
    {
        // RemoveAllListeners clears only listeners added from script, not those set in the
        // Inspector, so calling this again on the same toggle doesn't stack handlers.
        toggle.onValueChanged.RemoveAllListeners();
        // The new bool value is ignored; showHideGroup reads the toggle's isOn itself after
        // finding it by name.
        toggle.onValueChanged.AddListener(((bool onBtnValueChanged) => {
            var groupName = grName;
            showHideGroup(groupName);
        }
        ));
    }
    /// <summary>
    /// Applies the current isOn of the named group's toggle, where groupName is the relation given
    /// to the listener. It relies on numberOfVisibleGroups moving by exactly one per change from
    /// the count set in load_filterGroupsToggles, because the locking at the end depends on that
    /// count.
    /// </summary>
    public virtual void showHideGroup(string groupName)
    {
        // If no object has this name, GetComponent is called on null and throws, so the toggle
        // must exist when this runs.
        var toggleGroupName = GameObject.Find(((("Group " + groupName) + " Toggle"))).GetComponent(typeof(Toggle)) as Toggle;
        GameObject groupHierarchy = null;
        // Looks for the hierarchy root whose name equals the relation. With duplicates the last
        // one wins; with none, groupHierarchy stays null and SetActive below throws.
        foreach (GameObject item in groupsHierarchyArrayList)
        {
            if (item.name == groupName)
            {
                groupHierarchy = item;
            }
        }
        if (toggleGroupName.isOn)
        {
            // Outside solo mode, unhideAll runs before the group is shown.
            if (!itemSolo)
            {
                unhideAll();
            }
            groupHierarchy.SetActive(true);
            // Paired with the decrement in the off branch; the lock logic at the end reads this
            // count.
            numberOfVisibleGroups++;
            if (groupName == "Bones")
            {
                bones_group = true;
                bonesToggleIsOn = true;
                // The pins toggle becomes clickable only if the group has pins; with none it keeps
                // whatever state it had.
                if (pinsBonesArray.Length > 0)
                {
                    (GameObject.Find("Group Bones Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                    groupBonesPinsToggleEnabled = true;
                }
            }
            else
            {
                if (groupName == "Muscles")
                {
                    muscles_group = true;
                    musclesToggleIsOn = true;
                    (musclesLayersModeButton.GetComponent(typeof(Button)) as Button).interactable = true;
                    // Alpha 0.90 marks the layers mode label as usable, and the off branch sets
                    // 0.20. Only the alpha changes; the label's colour stays.
                    float alpha_ = 0.90f;
                    Color buttonColor_ = (musclesLayersModeButtonText.GetComponent(typeof(Text)) as Text).color;
                    buttonColor_.a = alpha_;
                    (musclesLayersModeButtonText.GetComponent(typeof(Text)) as Text).color = buttonColor_;
                    // More is enabled only below maxMusclesLayer, and less when
                    // currentMusclesLayer is at least minMusclesLayer (> min - 1). With min 1 and
                    // current 1, 1 > 0, so less is enabled. Neither button is disabled here, so
                    // one already enabled stays so.
                    if (currentMusclesLayer < maxMusclesLayer)
                    {
                        (musclesLayerMoreButton.GetComponent(typeof(Button)) as Button).interactable = true;
                    }
                    if (currentMusclesLayer > minMusclesLayer - 1)
                    {
                        (musclesLayerLessButton.GetComponent(typeof(Button)) as Button).interactable = true;
                    }
                    if (pinsMusclesArray.Length > 0)
                    {
                        (GameObject.Find("Group Muscles Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                        groupMusclesPinsToggleEnabled = true;
                    }
                }
                else
                {
                    if (groupName == "Nerves")
                    {
                        nerves_group = true;
                        nervesToggleIsOn = true;
                        if (pinsNervesArray.Length > 0)
                        {
                            (GameObject.Find("Group Nerves Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                            groupNervesPinsToggleEnabled = true;
                        }
                    }
                    else
                    {
                        if (groupName == "Veins")
                        {
                            veins_group = true;
                            veinsToggleIsOn = true;
                            if (pinsVeinsArray.Length > 0)
                            {
                                (GameObject.Find("Group Veins Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                                groupVeinsPinsToggleEnabled = true;
                            }
                        }
                        else
                        {
                            if (groupName == "Arteries")
                            {
                                arteries_group = true;
                                arteriesToggleIsOn = true;
                                if (pinsArteriesArray.Length > 0)
                                {
                                    (GameObject.Find("Group Arteries Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                                    groupArteriesPinsToggleEnabled = true;
                                }
                            }
                        }
                    }
                }
            }
            // Turning a group on can enable the pins button when any pins flag is on, but never
            // disables it.
            if (pinsBonesToggleIsOn || pinsMusclesToggleIsOn || pinsNervesToggleIsOn || pinsVeinsToggleIsOn || pinsArteriesToggleIsOn)
            {
                (pinsButton.GetComponent(typeof(Button)) as Button).interactable = true;
                (pinsButtonText.GetComponent(typeof(Button)) as Button).interactable = true;
            }
        }
        else
        {
            // Turning off disables the group's pins toggle, but the group's pins...ToggleIsOn flag
            // is left as is.
            groupHierarchy.SetActive(false);
            numberOfVisibleGroups--;
            if (groupName == "Bones")
            {
                bones_group = false;
                bonesToggleIsOn = false;
                (GameObject.Find("Group Bones Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                groupBonesPinsToggleEnabled = false;
            }
            else
            {
                if (groupName == "Muscles")
                {
                    muscles_group = false;
                    musclesToggleIsOn = false;
                    (musclesLayersModeButton.GetComponent(typeof(Button)) as Button).interactable = false;
                    // The dimmed label goes with the three muscle buttons being disabled;
                    // currentMusclesLayer itself is left alone.
                    float alpha_ = 0.20f;
                    Color buttonColor_ = (musclesLayersModeButtonText.GetComponent(typeof(Text)) as Text).color;
                    buttonColor_.a = alpha_;
                    (musclesLayersModeButtonText.GetComponent(typeof(Text)) as Text).color = buttonColor_;
                    (musclesLayerMoreButton.GetComponent(typeof(Button)) as Button).interactable = false;
                    (musclesLayerLessButton.GetComponent(typeof(Button)) as Button).interactable = false;
                    (GameObject.Find("Group Muscles Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                    groupMusclesPinsToggleEnabled = false;
                }
                else
                {
                    if (groupName == "Nerves")
                    {
                        nerves_group = false;
                        nervesToggleIsOn = false;
                        (GameObject.Find("Group Nerves Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                        groupNervesPinsToggleEnabled = false;
                    }
                    else
                    {
                        if (groupName == "Veins")
                        {
                            veins_group = false;
                            veinsToggleIsOn = false;
                            (GameObject.Find("Group Veins Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                            groupVeinsPinsToggleEnabled = false;
                        }
                        else
                        {
                            if (groupName == "Arteries")
                            {
                                arteries_group = false;
                                arteriesToggleIsOn = false;
                                (GameObject.Find("Group Arteries Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                                groupArteriesPinsToggleEnabled = false;
                            }
                        }
                    }
                }
            }
            // The pins button is disabled only when no group's pins flag is on. Because turning a
            // group off leaves its pins flag alone, the button can stay enabled after its group is
            // hidden.
            if (!(pinsBonesToggleIsOn) && !(pinsMusclesToggleIsOn) && !(pinsNervesToggleIsOn) && !(pinsVeinsToggleIsOn) && !(pinsArteriesToggleIsOn))
            {
                (pinsButton.GetComponent(typeof(Button)) as Button).interactable = false;
                (pinsButtonText.GetComponent(typeof(Button)) as Button).interactable = false;
            }
        }
        // Rebuilt from scratch on every change, in the fixed order bones, muscles, nerves, veins,
        // arteries, from the ...ModelsHiddenArray of each group whose flag is on. With bones and
        // veins on, it holds the bone models followed by the vein models.
        allModelsHiddenArray = new GameObject[0];
        if (bones_group)
        {
            allModelsHiddenArray = allModelsHiddenArray.Concat(bonesModelsHiddenArray).ToArray();
        }
        if (muscles_group)
        {
            allModelsHiddenArray = allModelsHiddenArray.Concat(musclesModelsHiddenArray).ToArray();
        }
        if (nerves_group)
        {
            allModelsHiddenArray = allModelsHiddenArray.Concat(nervesModelsHiddenArray).ToArray();
        }
        if (veins_group)
        {
            allModelsHiddenArray = allModelsHiddenArray.Concat(veinsModelsHiddenArray).ToArray();
        }
        if (arteries_group)
        {
            allModelsHiddenArray = allModelsHiddenArray.Concat(arteriesModelsHiddenArray).ToArray();
        }
        // allVisibleModelsArray gets a new UnityScript array over the same GameObjects, so both
        // lists hold the same models in the same order.
        allVisibleModelsArray = new UnityScript.Lang.Array((IEnumerable)allModelsHiddenArray);
        // In solo mode the bones toggle is made clickable and the other four are locked, whatever
        // the count. Each is touched only if its row exists, since Find returns null for a missing
        // name and the if treats null as false.
        if (itemSolo)
        {
            if (GameObject.Find("Group Bones Toggle"))
            {
                (GameObject.Find("Group Bones Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
            }
            if (GameObject.Find("Group Muscles Toggle"))
            {
                (GameObject.Find("Group Muscles Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
            }
            if (GameObject.Find("Group Nerves Toggle"))
            {
                (GameObject.Find("Group Nerves Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
            }
            if (GameObject.Find("Group Veins Toggle"))
            {
                (GameObject.Find("Group Veins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
            }
            if (GameObject.Find("Group Arteries Toggle"))
            {
                (GameObject.Find("Group Arteries Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
            }
        }
        else
        {
            // With two or more groups on, every existing group toggle is unlocked. The pins toggle
            // of each existing row with pins is enabled too, whether that group is on or off.
            if (numberOfVisibleGroups > 1)
            {
                if (GameObject.Find("Group Bones Toggle"))
                {
                    (GameObject.Find("Group Bones Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                    if (pinsBonesArray.Length > 0)
                    {
                        (GameObject.Find("Group Bones Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                        groupBonesPinsToggleEnabled = true;
                    }
                }
                if (GameObject.Find("Group Muscles Toggle"))
                {
                    (GameObject.Find("Group Muscles Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                    if (pinsMusclesArray.Length > 0)
                    {
                        (GameObject.Find("Group Muscles Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                        groupMusclesPinsToggleEnabled = true;
                    }
                }
                if (GameObject.Find("Group Nerves Toggle"))
                {
                    (GameObject.Find("Group Nerves Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                    if (pinsNervesArray.Length > 0)
                    {
                        (GameObject.Find("Group Nerves Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                        groupNervesPinsToggleEnabled = true;
                    }
                }
                if (GameObject.Find("Group Veins Toggle"))
                {
                    (GameObject.Find("Group Veins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                    if (pinsVeinsArray.Length > 0)
                    {
                        (GameObject.Find("Group Veins Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                        groupVeinsPinsToggleEnabled = true;
                    }
                }
                if (GameObject.Find("Group Arteries Toggle"))
                {
                    (GameObject.Find("Group Arteries Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                    if (pinsArteriesArray.Length > 0)
                    {
                        (GameObject.Find("Group Arteries Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                        groupArteriesPinsToggleEnabled = true;
                    }
                }
            }
            else
            {
                // With one group on, or none, the first group whose flag is on, checked in the
                // order bones, muscles, nerves, veins, arteries, has its toggle locked, and its
                // pins toggle is enabled when it has pins. If no flag is on, nothing changes. Find
                // is not null-checked here, so the flagged group's row must exist.
                if (bones_group)
                {
                    (GameObject.Find("Group Bones Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                    if (pinsBonesArray.Length > 0)
                    {
                        (GameObject.Find("Group Bones Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                        groupBonesPinsToggleEnabled = true;
                    }
                }
                else
                {
                    if (muscles_group)
                    {
                        (GameObject.Find("Group Muscles Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                        if (pinsMusclesArray.Length > 0)
                        {
                            (GameObject.Find("Group Muscles Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                            groupMusclesPinsToggleEnabled = true;
                        }
                    }
                    else
                    {
                        if (nerves_group)
                        {
                            (GameObject.Find("Group Nerves Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                            if (pinsNervesArray.Length > 0)
                            {
                                (GameObject.Find("Group Nerves Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                                groupNervesPinsToggleEnabled = true;
                            }
                        }
                        else
                        {
                            if (veins_group)
                            {
                                (GameObject.Find("Group Veins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                                if (pinsVeinsArray.Length > 0)
                                {
                                    (GameObject.Find("Group Veins Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                                    groupVeinsPinsToggleEnabled = true;
                                }
                            }
                            else
                            {
                                if (arteries_group)
                                {
                                    (GameObject.Find("Group Arteries Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = false;
                                    if (pinsArteriesArray.Length > 0)
                                    {
                                        (GameObject.Find("Group Arteries Pins Toggle").GetComponent(typeof(Toggle)) as Toggle).interactable = true;
                                        groupArteriesPinsToggleEnabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    //Set group pins toggles
    public virtual void AddListenerToggleGroupPins(Toggle toggle, string grName)
    {
        // Same as the group toggle: clears earlier runtime listeners so each click calls
        // showHideGroupPins once, with the relation captured per call.
        toggle.onValueChanged.RemoveAllListeners();
        // The handler ignores the new value and passes only the captured relation.
        toggle.onValueChanged.AddListener(((bool onBtnValueChanged) => {
            var groupName = grName;
            showHideGroupPins(groupName);
        }
        ));
    }
}
