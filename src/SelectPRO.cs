/*
 * Singleton that pages through level preview objects one at a time, wrapping at both ends, and
 * switches between the selection container and the game container. Load and Open1–Open6 pass a
 * level index to GamePRO.Open and hide selection, while Close shows selection again and calls
 * GamePRO.Close.
 */
using UnityEngine;

public class SelectPRO : MonoBehaviour {

	public static SelectPRO Instance;
	public GameObject selectContainer;
	public GameObject gameContainer;
	public GameObject[] items;

	private int levelIndex;
	private int maxIndex;
	private int prevIndex;
	// Use this for initialization
	void Awake () {
		Instance = this;
		// items must hold at least one entry, since items[0] is shown on the next line.
		maxIndex = items.Length - 1;
		items [0].SetActive (true);
	}
	
	void Start () {
		ShowSelect ();
	}
	// Update is called once per frame
	void Update () {
	
	}

	public void SwitchLeft(){
		prevIndex = levelIndex;
		// Stepping left from the first item wraps to the last, for example 0 becomes 5 with six
		// items.
		if(levelIndex == 0){
			levelIndex = maxIndex;
		}else{
			levelIndex --;											
		}
		items [levelIndex].SetActive (true);
		items [prevIndex].SetActive (false);
	}
	
	public void SwitchRight(){
		prevIndex = levelIndex;
		items [levelIndex].SetActive (false);
		// Stepping right from the last item wraps to 0; the previous item is switched off after
		// the new one is on.
		if(levelIndex == maxIndex){
			levelIndex = 0;
		}else{
			levelIndex ++;											
		}
		items [levelIndex].SetActive (true);
		items [prevIndex].SetActive (false);
	}

	public void ShowSelect(){
		selectContainer.SetActive (true);
		gameContainer.SetActive (false);
	}

	public void CloseSelect(){
		selectContainer.SetActive (false);
		gameContainer.SetActive (true);
	}

	public void Load(){
		// levelIndex is the preview currently shown, so Load opens the level matching it.
		GamePRO.Instance.Open (levelIndex);
		CloseSelect ();
	}
	
	public void Close(){
		ShowSelect ();
		GamePRO.Instance.Close ();
	}

	public void Open1(){
		CloseSelect ();
		GamePRO.Instance.Open(0);
	}

	public void Open2(){
		CloseSelect ();
		GamePRO.Instance.Open(1);
	}
	public void Open3(){
		CloseSelect ();
		GamePRO.Instance.Open(2);
	}
	public void Open4(){
		CloseSelect ();
		GamePRO.Instance.Open(3);
	}
	public void Open5(){
		CloseSelect ();
		GamePRO.Instance.Open(4);
	}
	public void Open6(){
		CloseSelect ();
		GamePRO.Instance.Open(5);
	}
}
