/*
 * Drives the side details panel for a selected model or pin, along with its image gallery and the
 * show/hide toggle for the whole interface. showDetailsPanel is a coroutine that closes any open
 * panel and reads names and gallery rows from the database helpers. It fills the main and
 * secondary language labels, waits briefly, then sets the flags and timer that animate the panel
 * in. hideDetailsPanel, showHideMusclesDetailsPanel and showHideInterface flip shared boolean
 * state together with their UI changes. showGallery picks the first gallery row and hands it to
 * showGalleryImg, which turns off 3D interaction until closeGalleryImg restores it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Random= UnityEngine.Random;
using Mono.Data.Sqlite;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Camera_Script : MonoBehaviour {

	/// <summary>
	/// Coroutine, so it must be started with StartCoroutine. Each call resets the expand button to
	/// its "open" arrow and text, and marks the muscles sub-panel as closed, so a new selection
	/// never inherits an expanded state.
	/// </summary>
	public virtual IEnumerator showDetailsPanel(string selectedObj){

		hideDetailsPanel();
		musclesDetailsPanelIsOpen = false;
		expandDetailsButton.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/FreccettaOpen", typeof(Sprite)) as Sprite;
		expandDetailsButtonText.GetComponent<Text>().text = expandDetailsButtonOpenLocalText;

		// check if exists gallery_item in gallery.sqlite
		detailsNameGalleryButton.SetActive(false); // hides the button, must check if it has to show it
		// The gallery button is shown only when at least one gallery row comes back for the "name"
		// query.
		ArrayList galleryNameArrayList = galleryReadDB("name");
		if (galleryNameArrayList.Count > 0) detailsNameGalleryButton.SetActive(true);

		string name = null;
		string name2 = null;

		// Values other than "model" and "pin" leave both name labels unchanged, but the panel
		// below still opens.
		if (selectedObj == "model") {

			hideDetailsPanel();
			ArrayList detailsArrayList = detailsReadDB();

			// Every row overwrites name, so the label shows the last row's value. An empty result
			// leaves name null. Column mapping: 0 is the default, 1 it, 2 fr, 3 de, 4 jp, 5 ko, 6
			// zh, 7 ru, 8 es, 9 pt.
			foreach(ArrayList line in detailsArrayList){
				
				if (languageMain == "it") {	

					name = (string)line[1];
				} else if (languageMain == "fr") {

					name = (string)line[2];
				} else if (languageMain == "de") {					

					name = (string)line[3];
				} else if (languageMain == "jp") {								

					name = (string)line[4];
				} else if (languageMain == "ko") {	

					name = (string)line[5];
				} else if (languageMain == "zh") {	

					name = (string)line[6];
				} else if (languageMain == "ru") {	

					name = (string)line[7];
				} else if (languageMain == "es") {	

					name = (string)line[8];
				}else if (languageMain == "pt") {			

					name = (string)line[9];
				} else{

					name = (string)line[0];
				}
				
			}

			detailNameText.text = name;

			// The second label is shown only when the secondary language differs from the main
			// one. For example, main "it" and secondary "latin" shows column 1 above and column 10
			// below.
			if (languageSecondary != languageMain) {
	
				// Same columns as the main-name loop, plus "latin" at column 10, which only the
				// secondary language can select.
				foreach(ArrayList line in detailsArrayList){
					
					if (languageSecondary == "it") {	

						name2 = (string)line[1];
					} else if (languageSecondary == "fr") {

						name2 = (string)line[2];
					} else if (languageSecondary == "de") {					

						name2 = (string)line[3];
					} else if (languageSecondary == "jp") {								

						name2 = (string)line[4];
					} else if (languageSecondary == "ko") {	

						name2 = (string)line[5];
					} else if (languageSecondary == "zh") {	

						name2 = (string)line[6];
					} else if (languageSecondary == "ru") {	

						name2 = (string)line[7];
					} else if (languageSecondary == "es") {	

						name2 = (string)line[8];
					}else if (languageSecondary == "pt") {			

						name2 = (string)line[9];
					} else if (languageSecondary == "latin") {			

						name2 = (string)line[10];
					} else {

						name2 = (string)line[0];
					}

				}

				detailName2Text.SetActive(true);
				detailName2Text.GetComponent<Text>().text = name2;

			}else detailName2Text.SetActive(false);
		
		}else if(selectedObj == "pin"){


			// check if exists gallery_item in gallery.sqlite
			detailsNameGalleryButton.SetActive(false); // hides the button, must check if it has to show it
			// Re-checks gallery availability against pin gallery rows, replacing the result of the
			// model check made above.
			ArrayList galleryPinArrayList = galleryPinReadDB();
			if (galleryPinArrayList.Count > 0) detailsNameGalleryButton.SetActive(true);



			hideDetailsPanel();
			ArrayList detailsPinArrayList = detailsPinReadDB();

			// Same language-to-column mapping as the model branch, applied to pin rows. The last
			// row wins here as well.
			foreach(ArrayList line in detailsPinArrayList){
				
				if (languageMain == "it") {	

					name = (string)line[1];
				} else if (languageMain == "fr") {

					name = (string)line[2];
				} else if (languageMain == "de") {					

					name = (string)line[3];
				} else if (languageMain == "jp") {								

					name = (string)line[4];
				} else if (languageMain == "ko") {	

					name = (string)line[5];
				} else if (languageMain == "zh") {	

					name = (string)line[6];
				} else if (languageMain == "ru") {	

					name = (string)line[7];
				} else if (languageMain == "es") {	

					name = (string)line[8];
				}else if (languageMain == "pt") {			

					name = (string)line[9];
				} else{

					name = (string)line[0];
				}
				
			}

			detailNameText.text = name;

			if (languageSecondary != languageMain) {
	
				foreach(ArrayList line in detailsPinArrayList){
					
					if (languageSecondary == "it") {	

						name2 = (string)line[1];
					} else if (languageSecondary == "fr") {

						name2 = (string)line[2];
					} else if (languageSecondary == "de") {					

						name2 = (string)line[3];
					} else if (languageSecondary == "jp") {								

						name2 = (string)line[4];
					} else if (languageSecondary == "ko") {	

						name2 = (string)line[5];
					} else if (languageSecondary == "zh") {	

						name2 = (string)line[6];
					} else if (languageSecondary == "ru") {	

						name2 = (string)line[7];
					} else if (languageSecondary == "es") {	

						name2 = (string)line[8];
					}else if (languageSecondary == "pt") {			

						name2 = (string)line[9];
					} else if (languageSecondary == "latin") {			

						name2 = (string)line[10];
					} else {

						name2 = (string)line[0];
					}

				}

				detailName2Text.SetActive(true);
				detailName2Text.GetComponent<Text>().text = name2;

			}else detailName2Text.SetActive(false);
		}


		// Sets the panel's width offset to -500 before it is activated, which gives the opening
		// animation its start size.
		detailsPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(-500,0);

		// Waits 0.1 s after the labels are filled before the panel is made visible.
		yield return new WaitForSeconds(0.1f);

		//animation
		detailsPanelAniTime = 0;
		// Zeroing detailsPanelAniTime and raising openDetailsPanel starts the opening animation
		// from its beginning.
		openDetailsPanel = true;
		detailsPanel.SetActive(true);
		detailsPanelIsOpen = true;
	}

	/// <summary>
	/// Acts only while detailsPanelIsOpen is true, so calling it on a closed panel does nothing.
	/// </summary>
	public virtual void hideDetailsPanel(){

		if(detailsPanelIsOpen == true){
		
			detailsPanel.SetActive(false);
			expandDetailsButton.SetActive(false);
			// Parks the expand button 25 reference pixels down, scaled by the canvas. A
			// scaleFactor of 2 gives y = -50.
			expandDetailsButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-25*menuSystemsCanvas.scaleFactor);
			detailsPanelAniTime = 0;
			openDetailsPanel = false;
			detailsPanelIsOpen = false;
		}
	
	}

	/// <summary>
	/// Toggles the muscles sub-panel. Exactly one of openMusclesDetailsPanel and
	/// closeMusclesDetailsPanel is left true, and the timer restarts at 0 so the chosen animation
	/// runs from the start.
	/// </summary>
	public virtual void showHideMusclesDetailsPanel(){
		
		if(musclesDetailsPanelIsOpen == true){

			musclesDetailsPanelAniTime = 0;
			openMusclesDetailsPanel = false;
			closeMusclesDetailsPanel = true;
			musclesDetailsPanelIsOpen = false;
			// Closing shows the "open" arrow and text, matching the reset done in
			// showDetailsPanel.
			expandDetailsButton.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/FreccettaOpen", typeof(Sprite)) as Sprite;
			expandDetailsButtonText.GetComponent<Text>().text = expandDetailsButtonOpenLocalText;

		} else {

			musclesDetailsPanelAniTime = 0;
			closeMusclesDetailsPanel = false;
			openMusclesDetailsPanel = true;
			musclesDetailsPanelIsOpen = true;
			// Opening switches to the "close" arrow and its localized text.
			expandDetailsButton.GetComponent<Image>().sprite = Resources.Load("UI/UI Textures/FreccettaClose", typeof(Sprite)) as Sprite;
			expandDetailsButtonText.GetComponent<Text>().text = expandDetailsButtonCloseLocalText;
		}
	}

	public virtual void showGallery(string type){

		ArrayList galleryArrayList = null;

		// itemSelected is checked first, so it wins if both flags are true. Only the item path
		// passes type through to the query.
		if (itemSelected == true) {
		
			galleryArrayList = galleryReadDB(type);
		}else if (pinSelected == true) {

			galleryArrayList = galleryPinReadDB();
		
		}

		UnityScript.Lang.Array galleryImgIdArray = new UnityScript.Lang.Array();
		UnityScript.Lang.Array galleryImgLabelArray = new UnityScript.Lang.Array();

		// Gallery rows are laid out one column after the details rows: column 0 is the image id, 1
		// the default label, 2 it, and so on up to 10 pt. There is no latin column here.
		foreach(ArrayList line in galleryArrayList) {
			
			int galleryId = Convert.ToInt32(line[0]);

			string galleryLabel = null;

			// The label follows the secondary language, not the main one.
			if (languageSecondary == "it") {
				galleryLabel = (string)line[2];
			} else if (languageSecondary == "fr") {
				galleryLabel = (string)line[3];
			} else if (languageSecondary == "de") {
				galleryLabel = (string)line[4];
			} else if (languageSecondary == "jp") {
				galleryLabel = (string)line[5];
			} else if (languageSecondary == "ko") {
				galleryLabel = (string)line[6];
			} else if (languageSecondary == "zh") {
				galleryLabel = (string)line[7];
			} else if (languageSecondary == "ru") {
				galleryLabel = (string)line[8];
			} else if (languageSecondary == "es") {
				galleryLabel = (string)line[9];
			}else if (languageSecondary == "pt") {
				galleryLabel = (string)line[10];
			} else {
				galleryLabel = (string)line[1];
			}

			galleryImgIdArray.Add(galleryId);
			galleryImgLabelArray.Add(galleryLabel);
				
		}

		// Only the first collected entry is displayed.
		showGalleryImg((int)galleryImgIdArray [0], (string)galleryImgLabelArray [0]);

	}

	public virtual void showGalleryImg(int galleryImgId, string galleryImgLabel){

		string galleryImgIdString = null;

		if (itemSelected == true) {

			// The resource name depends on the selection kind. Id 7 becomes "gallery_img_7" for
			// items and "gallery_pin_img_7" for pins, both under Resources/Gallery.
			galleryImgIdString = "gallery_img_" + galleryImgId;
		}else if (pinSelected == true) {

			galleryImgIdString = "gallery_pin_img_" + galleryImgId;

		}

		// Gallery
		galleryCanvas.SetActive (true);
		detailGalleryPanel.SetActive(true);
		// Hides the 3D menu and disables 3D interaction while the image is up. closeGalleryImg
		// undoes both.
		menu3D.SetActive (false);
		interactivity3d = false;

		Texture detailGalleryImgTexture = Resources.Load("Gallery/" + galleryImgIdString, typeof(Texture)) as Texture;

		// A missing texture is logged as an error, and the RawImage keeps whatever texture it
		// already had.
		if (detailGalleryImgTexture) {
			detailGalleryImg.GetComponent<RawImage>().texture = detailGalleryImgTexture;		
		} else {
			
			Debug.LogError ("Image not found", this);
		}

		detailGalleryImgLabel.text = galleryImgLabel;

	}

	public virtual void closeGalleryImg(){
		galleryCanvas.SetActive (false);
		detailGalleryPanel.SetActive(false);
		showMenu3D ();
		interactivity3d = true;
		// The texture reference is cleared before UnloadUnusedAssets, so the loaded image counts
		// as unused and can be freed.
		detailGalleryImg.GetComponent<RawImage>().texture = null;
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Each call looks the three objects up by name, so they must exist and be active under exactly
	/// these names.
	/// </summary>
	public virtual void showHideInterface(){
		if (interfaceHidden == false) {
			// Layer -1 with normalized time 0 restarts each animation from its first frame, even
			// if it is already playing.
			GameObject.Find ("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonRotationAntiorario", -1, 0);
			GameObject.Find ("Left Background Panel").GetComponent<Animator>().Play("LeftButtonsHide", -1, 0);
			GameObject.Find ("Right Background Panel").GetComponent<Animator>().Play("RightButtonsHide", -1, 0);
			interfaceHidden = true;
		} else {
			GameObject.Find ("Hide Interface Button").GetComponent<Animator>().Play("HideInterfaceButtonRotationOrario", -1, 0);
			GameObject.Find ("Left Background Panel").GetComponent<Animator>().Play("LeftButtonsShow", -1, 0);
			GameObject.Find ("Right Background Panel").GetComponent<Animator>().Play("RightButtonsShow", -1, 0);
			interfaceHidden = false;
		}
	}

}
