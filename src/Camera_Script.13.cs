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
    internal sealed partial class l : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class m : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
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
                        be.detailsPanelAniTime = 0;
                        be.openDetailsPanel = true;
                        be.detailsPanelIsOpen = true;
                        be.detailsPanel.SetActive(true);
                        // State 1 ends the sequence, so a further MoveNext returns false at once.
                        YieldDefault(1);
                        return false;
                }
                // The panel is hidden first so the previous selection's names are not seen while
                // the new ones load.
                be.hideDetailsPanel();
                be.musclesDetailsPanelIsOpen = false;
                ((Image) be.expandDetailsButton.GetComponent(typeof(Image))).sprite = Resources.Load("UI/UI Textures/FreccettaOpen", typeof(Sprite)) as Sprite;
                ((Text) be.expandDetailsButtonText.GetComponent(typeof(Text))).text = be.expandDetailsButtonOpenLocalText;
                // The gallery button is off by default and only turns on when the gallery query
                // returns at least one row.
                be.detailsNameGalleryButton.SetActive(false);
                ao = be.galleryReadDB("name");
                if (ao.Count > 0)
                {
                    be.detailsNameGalleryButton.SetActive(true);
                }
                // Both names are cleared so an item without rows does not show the previous
                // selection's names.
                ap = null;
                aq = null;
                // Only "model" and "pin" fill the names. Any other value leaves the name fields as
                // they were, but the panel still opens after the delay.
                if (bd == "model")
                {
                    be.hideDetailsPanel();
                    ar = be.detailsReadDB();
                    au = UnityRuntimeServices.GetEnumerator(ar);
                    // Each row overwrites ap, so with several rows the last one wins. With no
                    // rows, ap stays null and the name text is set to null.
                    while (au.MoveNext())
                    {
                        object row = au.Current;
                        at = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                        object name;
                        // Column 0 is the fallback for any main language not listed, so an unknown
                        // code shows that column rather than failing. Column 10 is never used for
                        // the main name.
                        if (be.languageMain == "it")
                            name = at[1];
                        else if (be.languageMain == "fr")
                            name = at[2];
                        else if (be.languageMain == "de")
                            name = at[3];
                        else if (be.languageMain == "jp")
                            name = at[4];
                        else if (be.languageMain == "ko")
                            name = at[5];
                        else if (be.languageMain == "zh")
                            name = at[6];
                        else if (be.languageMain == "ru")
                            name = at[7];
                        else if (be.languageMain == "es")
                            name = at[8];
                        else if (be.languageMain == "pt")
                            name = at[9];
                        else
                            name = at[0];
                        // Coerce turns a non-string cell into a string, so numeric or other cell
                        // values still display.
                        ap = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                        UnityRuntimeServices.Update(au, at);
                    }
                    be.detailNameText.text = ap;
                    // The second line is shown only when the two language codes differ. Equal
                    // codes would repeat the same column.
                    if (be.languageSecondary != be.languageMain)
                    {
                        // The same result set is walked a second time with a new enumerator, so
                        // the secondary pass reads the rows from the beginning.
                        aw = UnityRuntimeServices.GetEnumerator(ar);
                        while (aw.MoveNext())
                        {
                            object row = aw.Current;
                            av = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                            object name;
                            // Only the secondary language can pick "latin" (column 10). Indexing
                            // assumes every row has at least 11 columns, otherwise this throws.
                            if (be.languageSecondary == "it")
                                name = av[1];
                            else if (be.languageSecondary == "fr")
                                name = av[2];
                            else if (be.languageSecondary == "de")
                                name = av[3];
                            else if (be.languageSecondary == "jp")
                                name = av[4];
                            else if (be.languageSecondary == "ko")
                                name = av[5];
                            else if (be.languageSecondary == "zh")
                                name = av[6];
                            else if (be.languageSecondary == "ru")
                                name = av[7];
                            else if (be.languageSecondary == "es")
                                name = av[8];
                            else if (be.languageSecondary == "pt")
                                name = av[9];
                            else if (be.languageSecondary == "latin")
                                name = av[10];
                            else
                                name = av[0];
                            // If the rows are empty, aq stays null and the second label is enabled
                            // with null text.
                            aq = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                            UnityRuntimeServices.Update(aw, av);
                        }
                        be.detailName2Text.SetActive(true);
                        ((Text) be.detailName2Text.GetComponent(typeof(Text))).text = aq;
                    }
                    else
                    {
                        be.detailName2Text.SetActive(false);
                    }
                }
                else if (bd == "pin")
                {
                    // Pins use their own gallery query, which replaces the visibility set by the
                    // name-based check above.
                    be.detailsNameGalleryButton.SetActive(false);
                    ax = be.galleryPinReadDB();
                    if (ax.Count > 0)
                    {
                        be.detailsNameGalleryButton.SetActive(true);
                    }
                    be.hideDetailsPanel();
                    // Pin rows must follow the same column order as model rows, because the same
                    // indices 0–10 are used for each language.
                    ay = be.detailsPinReadDB();
                    ba = UnityRuntimeServices.GetEnumerator(ay);
                    while (ba.MoveNext())
                    {
                        object row = ba.Current;
                        az = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                        object name;
                        if (be.languageMain == "it")
                            name = az[1];
                        else if (be.languageMain == "fr")
                            name = az[2];
                        else if (be.languageMain == "de")
                            name = az[3];
                        else if (be.languageMain == "jp")
                            name = az[4];
                        else if (be.languageMain == "ko")
                            name = az[5];
                        else if (be.languageMain == "zh")
                            name = az[6];
                        else if (be.languageMain == "ru")
                            name = az[7];
                        else if (be.languageMain == "es")
                            name = az[8];
                        else if (be.languageMain == "pt")
                            name = az[9];
                        else
                            name = az[0];
                        ap = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                        UnityRuntimeServices.Update(ba, az);
                    }
                    // As with models, the last row's main-language name is the one shown.
                    be.detailNameText.text = ap;
                    // A pin falls back to column 0 for an unknown language, just as a model part
                    // does.
                    if (be.languageSecondary != be.languageMain)
                    {
                        bc = UnityRuntimeServices.GetEnumerator(ay);
                        while (bc.MoveNext())
                        {
                            object row = bc.Current;
                            bb = (ArrayList) ((row is ArrayList) ? row : RuntimeServices.Coerce(row, typeof(ArrayList)));
                            object name;
                            if (be.languageSecondary == "it")
                                name = bb[1];
                            else if (be.languageSecondary == "fr")
                                name = bb[2];
                            else if (be.languageSecondary == "de")
                                name = bb[3];
                            else if (be.languageSecondary == "jp")
                                name = bb[4];
                            else if (be.languageSecondary == "ko")
                                name = bb[5];
                            else if (be.languageSecondary == "zh")
                                name = bb[6];
                            else if (be.languageSecondary == "ru")
                                name = bb[7];
                            else if (be.languageSecondary == "es")
                                name = bb[8];
                            else if (be.languageSecondary == "pt")
                                name = bb[9];
                            else if (be.languageSecondary == "latin")
                                name = bb[10];
                            else
                                name = bb[0];
                            aq = (string) ((name is string) ? name : RuntimeServices.Coerce(name, typeof(string)));
                            UnityRuntimeServices.Update(bc, bb);
                        }
                        be.detailName2Text.SetActive(true);
                        ((Text) be.detailName2Text.GetComponent(typeof(Text))).text = aq;
                    }
                    else
                    {
                        be.detailName2Text.SetActive(false);
                    }
                }
                ((RectTransform) be.detailsPanel.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2((float) (-500), (float) 0);
                // The width is set before the 0.1 s wait, so the panel is activated in state 2
                // with its starting size already applied.
                return Yield(2, new WaitForSeconds(0.1f));
            }
        }
    }
    [Serializable]
    internal sealed partial class n : GenericGenerator<AsyncOperation>
    {
        internal string bf;
        internal Camera_Script bg;
        /// <summary>
        /// Stores the scene name and owner so each GetEnumerator call builds a fresh enumerator
        /// with the same inputs.
        /// </summary>
        public n(string sceneName, Camera_Script self_)
        {
            bf = sceneName;
            bg = self_;
        }
        public override IEnumerator<AsyncOperation> GetEnumerator()
        {
            // A new enumerator is created for each call, so iterating the generator twice does not
            // share state.
            return new o(bf, bg);
        }
        [Serializable]
        internal sealed partial class o : GenericGeneratorEnumerator<AsyncOperation>, IEnumerator
        {
            internal int bh;
            internal string bi;
            internal string bj;
            internal Material bk;
            internal string bl;
            internal string bm;
            internal Material bn;
            internal ArrayList bo;
            internal int bp;
            internal int bq;
            internal string br;
            internal int bs;
            internal IEnumerator bt;
            internal ArrayList bu;
            internal Component[] bv;
            internal Text bw;
            internal int bx;
            internal Component[] bz;
            internal int ca;
            internal float cb;
            internal Color cc;
            internal float cd;
            internal Color ce;
            internal string cf;
            internal Camera_Script cg;
            /// <summary>
            /// The scene name and owner are copied into fields because the enumerator's state must
            /// outlive the constructor across yields.
            /// </summary>
            public o(string sceneName, Camera_Script self_)
            {
                cf = sceneName;
                cg = self_;
            }
        }
    }
}
