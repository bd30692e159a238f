/*
 * Runs the refresh of the details panel for a selected model or pin as a two-step coroutine, and
 * defines a generator that hands out scene-load enumerators bound to a Camera_Script. On its first
 * step SelectedObjEnumerator resets the expand button and the gallery button. It then reads name
 * rows through the owner's database helpers, writes the main and secondary language names into the
 * panel texts, and waits 0.1 seconds. On the step after the wait it sets the owner's open flags,
 * activates the panel and ends. Every piece of panel state it touches is a field of the owner, so
 * it shares that state with any other code that drives the same panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine.UI;
public partial class Camera_Script : MonoBehaviour
{
    internal sealed partial class SelectedObjGenerator : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class SelectedObjEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Dispatches on _state. State 1 ends the coroutine and state 2 is the resume after the
            /// wait. Any other value, including a fresh run, runs the fill step, so a full run
            /// goes: fill names, yield WaitForSeconds(0.1) with state 2, open the panel, finish.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Runs only after the 0.1 second wait. The timer goes back to 0 and both
                        // open flags are set in the same step that activates the panel GameObject,
                        // so these owner fields agree with the panel's visibility.
                        owner.detailsPanelAniTime = 0;
                        owner.openDetailsPanel = true;
                        owner.detailsPanelIsOpen = true;
                        owner.detailsPanel.SetActive(true);
                        // Moves to state 1 so any later MoveNext returns false straight away, and
                        // returning false here ends this run without yielding a value.
                        YieldDefault(1);
                        return false;
                }
                // Fill step: collapses the muscle details and resets the expand button to its open
                // sprite and open label, whatever state it was left in.
                owner.hideDetailsPanel();
                owner.musclesDetailsPanelIsOpen = false;
                owner.expandDetailsButton.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/FreccettaOpen", typeof(Sprite)) as Sprite;
                owner.expandDetailsButtonText.GetComponent<Text>().text = owner.expandDetailsButtonOpenLocalText;
                // The gallery button is hidden first and shown again only if galleryReadDB("name")
                // returns at least one row, so an empty list leaves it hidden.
                owner.detailsNameGalleryButton.SetActive(false);
                galleryNameArrayList = owner.galleryReadDB("name");
                if (galleryNameArrayList.Count > 0)
                {
                    owner.detailsNameGalleryButton.SetActive(true);
                }
                // Cleared so names from an earlier selection never carry into this one. If
                // selectedObj is neither "model" nor "pin", both names stay null and no name text
                // is written.
                mainName = null;
                secondaryName = null;
                // The model and pin branches run the same lookup over different tables,
                // detailsReadDB and detailsPinReadDB.
                if (selectedObj == "model")
                {
                    owner.hideDetailsPanel();
                    detailsArrayList = owner.detailsReadDB();
                    mainEnumerator = UnityRuntimeServices.GetEnumerator(detailsArrayList);
                    // Each row overwrites mainName, so with several rows the last one wins. With no
                    // rows, mainName stays null and the name text is set to null.
                    while (mainEnumerator.MoveNext())
                    {
                        object row = mainEnumerator.Current;
                        // A row that is not already an ArrayList is coerced to one through the Boo
                        // runtime before it is indexed.
                        mainRow = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                        object name;
                        // Picks a column by languageMain: it=1, fr=2, de=3, jp=4, ko=5, zh=6,
                        // ru=7, es=8, pt=9, and any other code column 0. For example "de" reads
                        // mainRow[3]. A row shorter than the chosen index makes the ArrayList
                        // indexer throw.
                        if (owner.languageMain == "it")
                            name = mainRow[1];
                        else if (owner.languageMain == "fr")
                            name = mainRow[2];
                        else if (owner.languageMain == "de")
                            name = mainRow[3];
                        else if (owner.languageMain == "jp")
                            name = mainRow[4];
                        else if (owner.languageMain == "ko")
                            name = mainRow[5];
                        else if (owner.languageMain == "zh")
                            name = mainRow[6];
                        else if (owner.languageMain == "ru")
                            name = mainRow[7];
                        else if (owner.languageMain == "es")
                            name = mainRow[8];
                        else if (owner.languageMain == "pt")
                            name = mainRow[9];
                        else
                            name = mainRow[0];
                        // A non-string cell is coerced to string so the value can be assigned to
                        // the Text component.
                        mainName = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                        UnityRuntimeServices.Update(mainEnumerator, mainRow);
                    }
                    owner.detailNameText.text = mainName;
                    // The second label is shown only when the two language codes differ, so the
                    // main name is not repeated.
                    if (owner.languageSecondary != owner.languageMain)
                    {
                        // A new enumerator over the same rows is needed because mainEnumerator is
                        // already exhausted.
                        secondaryEnumerator = UnityRuntimeServices.GetEnumerator(detailsArrayList);
                        while (secondaryEnumerator.MoveNext())
                        {
                            object row = secondaryEnumerator.Current;
                            secondaryRow = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                            object name;
                            // Uses the same column map as the main name plus "latin" at column 10,
                            // which only the secondary name reads. A main language of "latin"
                            // falls through to column 0.
                            if (owner.languageSecondary == "it")
                                name = secondaryRow[1];
                            else if (owner.languageSecondary == "fr")
                                name = secondaryRow[2];
                            else if (owner.languageSecondary == "de")
                                name = secondaryRow[3];
                            else if (owner.languageSecondary == "jp")
                                name = secondaryRow[4];
                            else if (owner.languageSecondary == "ko")
                                name = secondaryRow[5];
                            else if (owner.languageSecondary == "zh")
                                name = secondaryRow[6];
                            else if (owner.languageSecondary == "ru")
                                name = secondaryRow[7];
                            else if (owner.languageSecondary == "es")
                                name = secondaryRow[8];
                            else if (owner.languageSecondary == "pt")
                                name = secondaryRow[9];
                            else if (owner.languageSecondary == "latin")
                                name = secondaryRow[10];
                            else
                                name = secondaryRow[0];
                            // If the rows are empty, secondaryName stays null and the second label is enabled
                            // with null text.
                            secondaryName = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                            UnityRuntimeServices.Update(secondaryEnumerator, secondaryRow);
                        }
                        owner.detailName2Text.SetActive(true);
                        owner.detailName2Text.GetComponent<Text>().text = secondaryName;
                    }
                    else
                    {
                        // Hidden when both languages match, so text left over from an earlier
                        // selection is not shown.
                        owner.detailName2Text.SetActive(false);
                    }
                }
                else if (selectedObj == "pin")
                {
                    // For a pin, the gallery button is decided again from galleryPinReadDB. This
                    // overrides the result of the name gallery check above.
                    owner.detailsNameGalleryButton.SetActive(false);
                    galleryPinArrayList = owner.galleryPinReadDB();
                    if (galleryPinArrayList.Count > 0)
                    {
                        owner.detailsNameGalleryButton.SetActive(true);
                    }
                    owner.hideDetailsPanel();
                    // Pin rows are indexed with the same column map as model rows.
                    detailsPinArrayList = owner.detailsPinReadDB();
                    pinMainEnumerator = UnityRuntimeServices.GetEnumerator(detailsPinArrayList);
                    while (pinMainEnumerator.MoveNext())
                    {
                        object row = pinMainEnumerator.Current;
                        pinMainRow = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                        object name;
                        if (owner.languageMain == "it")
                            name = pinMainRow[1];
                        else if (owner.languageMain == "fr")
                            name = pinMainRow[2];
                        else if (owner.languageMain == "de")
                            name = pinMainRow[3];
                        else if (owner.languageMain == "jp")
                            name = pinMainRow[4];
                        else if (owner.languageMain == "ko")
                            name = pinMainRow[5];
                        else if (owner.languageMain == "zh")
                            name = pinMainRow[6];
                        else if (owner.languageMain == "ru")
                            name = pinMainRow[7];
                        else if (owner.languageMain == "es")
                            name = pinMainRow[8];
                        else if (owner.languageMain == "pt")
                            name = pinMainRow[9];
                        else
                            name = pinMainRow[0];
                        mainName = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                        UnityRuntimeServices.Update(pinMainEnumerator, pinMainRow);
                    }
                    // As in the model branch, the last row wins, and with no rows the text is set
                    // to null.
                    owner.detailNameText.text = mainName;
                    // The same rule as for models applies: the second label appears only when the
                    // secondary language differs from the main one.
                    if (owner.languageSecondary != owner.languageMain)
                    {
                        pinSecondaryEnumerator = UnityRuntimeServices.GetEnumerator(detailsPinArrayList);
                        while (pinSecondaryEnumerator.MoveNext())
                        {
                            object row = pinSecondaryEnumerator.Current;
                            pinSecondaryRow = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                            object name;
                            if (owner.languageSecondary == "it")
                                name = pinSecondaryRow[1];
                            else if (owner.languageSecondary == "fr")
                                name = pinSecondaryRow[2];
                            else if (owner.languageSecondary == "de")
                                name = pinSecondaryRow[3];
                            else if (owner.languageSecondary == "jp")
                                name = pinSecondaryRow[4];
                            else if (owner.languageSecondary == "ko")
                                name = pinSecondaryRow[5];
                            else if (owner.languageSecondary == "zh")
                                name = pinSecondaryRow[6];
                            else if (owner.languageSecondary == "ru")
                                name = pinSecondaryRow[7];
                            else if (owner.languageSecondary == "es")
                                name = pinSecondaryRow[8];
                            else if (owner.languageSecondary == "pt")
                                name = pinSecondaryRow[9];
                            else if (owner.languageSecondary == "latin")
                                name = pinSecondaryRow[10];
                            else
                                name = pinSecondaryRow[0];
                            secondaryName = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                            UnityRuntimeServices.Update(pinSecondaryEnumerator, pinSecondaryRow);
                        }
                        owner.detailName2Text.SetActive(true);
                        owner.detailName2Text.GetComponent<Text>().text = secondaryName;
                    }
                    else
                    {
                        owner.detailName2Text.SetActive(false);
                    }
                }
                // Sets the panel's sizeDelta to (-500, 0) on every run before the wait, so the
                // open step always begins from this size.
                owner.detailsPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(-500, 0);
                // Hands Unity a 0.1 second wait and records state 2, so the next MoveNext runs the
                // open step.
                return Yield(2, new WaitForSeconds(0.1f));
            }
        }
    }
    [Serializable]
    internal sealed partial class CameraLoadGenerator : GenericGenerator<AsyncOperation>
    {
        /// <summary>
        /// Kept so that every enumerator created by GetEnumerator receives the same scene name and
        /// owner.
        /// </summary>
        internal string sceneName;
        internal Camera_Script owner;
        public CameraLoadGenerator(string sceneName, Camera_Script owner)
        {
            this.sceneName = sceneName;
            this.owner = owner;
        }
        /// <summary>
        /// Returns a new enumerator on each call, so each run has its own state and fields and runs
        /// never interfere.
        /// </summary>
        public override IEnumerator<AsyncOperation> GetEnumerator()
        {
            return new CameraLoadEnumerator(sceneName, owner);
        }
        [Serializable]
        internal sealed partial class CameraLoadEnumerator : GenericGeneratorEnumerator<AsyncOperation>, IEnumerator
        {
            internal int modelIndex;
            internal string boneMaterialName;
            internal string boneMaterialKey;
            internal Material boneMaterial;
            internal string muscleMaterialName;
            internal string muscleMaterialKey;
            internal Material muscleMaterial;
            internal ArrayList layerEntry;
            internal int layerNumber;
            internal int layerDepth;
            internal string modelName;
            internal int parsedLayerNumber;
            internal IEnumerator layersEnumerator;
            internal ArrayList pinsEnabledData;
            internal Component[] rightPanelTexts;
            internal int textIndex;
            internal float dimAlpha;
            internal Color dimColor;
            internal float activeAlpha;
            internal Color activeColor;
            internal string regionName;
            internal Camera_Script owner;
            /// <summary>
            /// The scene name is stored as regionName, and the owner is kept for later steps. No
            /// other field is set here.
            /// </summary>
            public CameraLoadEnumerator(string sceneName, Camera_Script owner)
            {
                regionName = sceneName;
                this.owner = owner;
            }
        }
    }
}
