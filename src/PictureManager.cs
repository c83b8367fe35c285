/*
 * Singleton that shows one picture at a time from one of six texture arrays and steps through it
 * with Prev, Next and Save buttons. Start maps indexes 0–5 to the arrays in results, and
 * SetCurrentPictures then picks a set, clears drawTexture to transparent and shows the first
 * picture. PrevSlide and NextSlide move the index, toggle the buttons at either end and ask
 * GamePRO to reload its banner. Awake must build the erase buffer before any clear happens.
 */
using UnityEngine;
using System.Collections.Generic;

public enum PictureSet
{
	Set1,
	Set2,
	Set3
};

public class PictureManager : MonoBehaviour {

	public static PictureManager Instance;
	public Texture2D drawTexture;
	public UITexture questionImage;
	public GameObject saveButton;
	public Texture2D[] pictureSet1;
	public Texture2D[] pictureSet2;
	public Texture2D[] pictureSet3;
	public Texture2D[] pictureSet4;
	public Texture2D[] pictureSet5;
	public Texture2D[] pictureSet6;
	public int currentPicture;

	public Texture2D[] currentPictureSet;
	private Color[] eraseColors;
	public Dictionary<int, Texture2D[]> results = new Dictionary<int, Texture2D[]>();
	public GameObject prevButton;
	public GameObject nextButton;
	private Rect screenRect;
	// Use this for initialization
	void Awake () {
		Instance = this;
		saveButton.SetActive (false);

		Color eraseValue = new Color();
		eraseValue.a = 0;
		// One transparent color per screen pixel, sized to match the Screen.width by Screen.height
		// block that ClearMainTexture writes.
		eraseColors = new Color [Screen.width * Screen.height];
		for (int i = 0; i < eraseColors.Length; i ++) {
			eraseColors[i] = eraseValue;
		}

		screenRect = new Rect (0, 0, Screen.width, Screen.height);
	}
	
	void Start(){
		FillResults ();

	}
	// Update is called once per frame
	void Update () {
	
	}

	void SetCurrentSprite(){
		questionImage.mainTexture = currentPictureSet [currentPicture];
	}

	public void PrevSlide(){
		if(currentPicture == (currentPictureSet.Length - 1)){
			saveButton.SetActive(false);
		}

		currentPicture --;
		// On the first picture Prev is hidden, and Next is shown again after any backward step.
		if(currentPicture == 0){
			currentPicture = 0;
			prevButton.SetActive(false);
		}
		if(!nextButton.activeSelf){
			nextButton.SetActive(true);
		}
		
		SetCurrentSprite ();
		GamePRO.Instance.ReloadNormalBanner ();
	}
	
	public void NextSlide(){
		currentPicture ++;
		// Reaching the last index, for example 4 in a five-picture set, swaps Next for Save and
		// shows an interstitial.
		if (currentPicture == (currentPictureSet.Length - 1)) {
			currentPicture = (currentPictureSet.Length - 1);
			saveButton.SetActive (true);
			nextButton.SetActive (false);
			GamePRO.Instance.ShowInterstitialBanner();
		}
		if(!prevButton.activeSelf){
			prevButton.SetActive(true);
		}
		
		SetCurrentSprite ();
		GamePRO.Instance.ReloadNormalBanner ();
	}

	public void SetCurrentPictures(int index){
		ClearMainTexture ();
		currentPicture = 0;
		// Only keys 0–5 exist after FillResults; any other index throws, and so does a call made
		// before Start fills the map.
		currentPictureSet = results [index];
		SetCurrentSprite ();
		nextButton.SetActive (true);
		prevButton.SetActive (false);
		saveButton.SetActive (false);
	}

	private void FillResults(){
		results.Add (0, pictureSet1);
		results.Add (1, pictureSet2);
		results.Add (2, pictureSet3);
		results.Add (3, pictureSet4);
		results.Add (4, pictureSet5);
		results.Add (5, pictureSet6);

	}

	private void ClearMainTexture(){
		drawTexture.SetPixels(0, 0, Screen.width, Screen.height, eraseColors);
		drawTexture.Apply();
		// Notifies GamePRO through SendMessage, calling its SetCanDraw method with argument 2.
		GamePRO.Instance.SendMessage("SetCanDraw", 2);
	}
}
