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
            /// Coroutine body for selecting a model part or pin. State 0 fills the detail names and
            /// yields a 0.1 s wait as state 2. State 2 opens the panel, and state 1 ends the
            /// enumeration.
            /// </summary>
            public override bool MoveNext()
            {
                // Any state other than 1 or 2 falls through to the setup below, so the first
                // MoveNext runs the database reads before any wait.
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Resetting the animation time here makes the panel slide in from the
                        // start each time it is reopened.
                        owner.detailsPanelAniTime = 0;
                        owner.openDetailsPanel = true;
                        owner.detailsPanelIsOpen = true;
                        owner.detailsPanel.SetActive(true);
                        // State 1 ends the sequence, so a further MoveNext returns false at once.
                        YieldDefault(1);
                        return false;
                }
                // The panel is hidden first so the previous selection's names are not seen while
                // the new ones load.
                owner.hideDetailsPanel();
                owner.musclesDetailsPanelIsOpen = false;
                ((Image) owner.expandDetailsButton.GetComponent(typeof(Image))).sprite = Resources.Load("UI/UI Textures/FreccettaOpen", typeof(Sprite)) as Sprite;
                ((Text) owner.expandDetailsButtonText.GetComponent(typeof(Text))).text = owner.expandDetailsButtonOpenLocalText;
                // The gallery button is off by default and only turns on when the gallery query
                // returns at least one row.
                owner.detailsNameGalleryButton.SetActive(false);
                listA = owner.galleryReadDB("name");
                if (listA.Count > 0)
                {
                    owner.detailsNameGalleryButton.SetActive(true);
                }
                // Both names are cleared so an item without rows does not show the previous
                // selection's names.
                textA = null;
                textB = null;
                // Only "model" and "pin" fill the names. Any other value leaves the name fields as
                // they were, but the panel still opens after the delay.
                if (selectedObj == "model")
                {
                    owner.hideDetailsPanel();
                    listB = owner.detailsReadDB();
                    enumeratorA = UnityRuntimeServices.GetEnumerator(listB);
                    // Each row overwrites textA, so with several rows the last one wins. With no
                    // rows, textA stays null and the name text is set to null.
                    while (enumeratorA.MoveNext())
                    {
                        object row = enumeratorA.Current;
                        listC = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                        object name;
                        // Column 0 is the fallback for any main language not listed, so an unknown
                        // code shows that column rather than failing. Column 10 is never used for
                        // the main name.
                        if (owner.languageMain == "it")
                            name = listC[1];
                        else if (owner.languageMain == "fr")
                            name = listC[2];
                        else if (owner.languageMain == "de")
                            name = listC[3];
                        else if (owner.languageMain == "jp")
                            name = listC[4];
                        else if (owner.languageMain == "ko")
                            name = listC[5];
                        else if (owner.languageMain == "zh")
                            name = listC[6];
                        else if (owner.languageMain == "ru")
                            name = listC[7];
                        else if (owner.languageMain == "es")
                            name = listC[8];
                        else if (owner.languageMain == "pt")
                            name = listC[9];
                        else
                            name = listC[0];
                        // Coerce turns a non-string cell into a string, so numeric or other cell
                        // values still display.
                        textA = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                        UnityRuntimeServices.Update(enumeratorA, listC);
                    }
                    owner.detailNameText.text = textA;
                    // The second line is shown only when the two language codes differ. Equal
                    // codes would repeat the same column.
                    if (owner.languageSecondary != owner.languageMain)
                    {
                        // The same result set is walked a second time with a new enumerator, so
                        // the secondary pass reads the rows from the beginning.
                        enumeratorB = UnityRuntimeServices.GetEnumerator(listB);
                        while (enumeratorB.MoveNext())
                        {
                            object row = enumeratorB.Current;
                            listD = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                            object name;
                            // Only the secondary language can pick "latin" (column 10). Indexing
                            // assumes every row has at least 11 columns, otherwise this throws.
                            if (owner.languageSecondary == "it")
                                name = listD[1];
                            else if (owner.languageSecondary == "fr")
                                name = listD[2];
                            else if (owner.languageSecondary == "de")
                                name = listD[3];
                            else if (owner.languageSecondary == "jp")
                                name = listD[4];
                            else if (owner.languageSecondary == "ko")
                                name = listD[5];
                            else if (owner.languageSecondary == "zh")
                                name = listD[6];
                            else if (owner.languageSecondary == "ru")
                                name = listD[7];
                            else if (owner.languageSecondary == "es")
                                name = listD[8];
                            else if (owner.languageSecondary == "pt")
                                name = listD[9];
                            else if (owner.languageSecondary == "latin")
                                name = listD[10];
                            else
                                name = listD[0];
                            // If the rows are empty, textB stays null and the second label is enabled
                            // with null text.
                            textB = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                            UnityRuntimeServices.Update(enumeratorB, listD);
                        }
                        owner.detailName2Text.SetActive(true);
                        ((Text) owner.detailName2Text.GetComponent(typeof(Text))).text = textB;
                    }
                    else
                    {
                        owner.detailName2Text.SetActive(false);
                    }
                }
                else if (selectedObj == "pin")
                {
                    // Pins use their own gallery query, which replaces the visibility set by the
                    // name-based check above.
                    owner.detailsNameGalleryButton.SetActive(false);
                    listE = owner.galleryPinReadDB();
                    if (listE.Count > 0)
                    {
                        owner.detailsNameGalleryButton.SetActive(true);
                    }
                    owner.hideDetailsPanel();
                    // Pin rows must follow the same column order as model rows, because the same
                    // indices 0–10 are used for each language.
                    listF = owner.detailsPinReadDB();
                    enumeratorC = UnityRuntimeServices.GetEnumerator(listF);
                    while (enumeratorC.MoveNext())
                    {
                        object row = enumeratorC.Current;
                        listG = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                        object name;
                        if (owner.languageMain == "it")
                            name = listG[1];
                        else if (owner.languageMain == "fr")
                            name = listG[2];
                        else if (owner.languageMain == "de")
                            name = listG[3];
                        else if (owner.languageMain == "jp")
                            name = listG[4];
                        else if (owner.languageMain == "ko")
                            name = listG[5];
                        else if (owner.languageMain == "zh")
                            name = listG[6];
                        else if (owner.languageMain == "ru")
                            name = listG[7];
                        else if (owner.languageMain == "es")
                            name = listG[8];
                        else if (owner.languageMain == "pt")
                            name = listG[9];
                        else
                            name = listG[0];
                        textA = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                        UnityRuntimeServices.Update(enumeratorC, listG);
                    }
                    // As with models, the last row's main-language name is the one shown.
                    owner.detailNameText.text = textA;
                    // A pin falls back to column 0 for an unknown language, just as a model part
                    // does.
                    if (owner.languageSecondary != owner.languageMain)
                    {
                        enumeratorD = UnityRuntimeServices.GetEnumerator(listF);
                        while (enumeratorD.MoveNext())
                        {
                            object row = enumeratorD.Current;
                            listH = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                            object name;
                            if (owner.languageSecondary == "it")
                                name = listH[1];
                            else if (owner.languageSecondary == "fr")
                                name = listH[2];
                            else if (owner.languageSecondary == "de")
                                name = listH[3];
                            else if (owner.languageSecondary == "jp")
                                name = listH[4];
                            else if (owner.languageSecondary == "ko")
                                name = listH[5];
                            else if (owner.languageSecondary == "zh")
                                name = listH[6];
                            else if (owner.languageSecondary == "ru")
                                name = listH[7];
                            else if (owner.languageSecondary == "es")
                                name = listH[8];
                            else if (owner.languageSecondary == "pt")
                                name = listH[9];
                            else if (owner.languageSecondary == "latin")
                                name = listH[10];
                            else
                                name = listH[0];
                            textB = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                            UnityRuntimeServices.Update(enumeratorD, listH);
                        }
                        owner.detailName2Text.SetActive(true);
                        ((Text) owner.detailName2Text.GetComponent(typeof(Text))).text = textB;
                    }
                    else
                    {
                        owner.detailName2Text.SetActive(false);
                    }
                }
                ((RectTransform) owner.detailsPanel.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2((float) (-500), (float) 0);
                // The width is set before the 0.1 s wait, so the panel is activated in state 2
                // with its starting size already applied.
                return Yield(2, new WaitForSeconds(0.1f));
            }
        }
    }
    [Serializable]
    internal sealed partial class CameraLoadGenerator : GenericGenerator<AsyncOperation>
    {
        internal string sceneName;
        internal Camera_Script owner;
        /// <summary>
        /// Stores the scene name and owner so each GetEnumerator call builds a fresh enumerator
        /// with the same inputs.
        /// </summary>
        public CameraLoadGenerator(string sceneName, Camera_Script owner)
        {
            this.sceneName = sceneName;
            this.owner = owner;
        }
        public override IEnumerator<AsyncOperation> GetEnumerator()
        {
            // A new enumerator is created for each call, so iterating the generator twice does not
            // share state.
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
            /// The scene name and owner are copied into fields because the enumerator's state must
            /// outlive the constructor across yields.
            /// </summary>
            public CameraLoadEnumerator(string sceneName, Camera_Script owner)
            {
                regionName = sceneName;
                this.owner = owner;
            }
        }
    }
}
