// The Unity player's part: loads the scene as the editor would hold it, then runs one frame a line
// of standard input ("SelectPRO.SwitchRight" clicks, "touch X Y" holds the mouse, "wait S").
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scene {

	public static SelectPRO select;
	public static PictureManager pictures;

	public static void Load () {
		Player.Clear ();
		Screen.width = 64;
		Screen.height = 48;
		select = new GameObject ("SelectPRO").AddComponent<SelectPRO> ();
		select.selectContainer = new GameObject ("select");
		select.gameContainer = new GameObject ("game");
		select.items = Enumerable.Range (1, 6).Select (i => Hidden ("item" + i)).ToArray ();
		pictures = new GameObject ("PictureManager").AddComponent<PictureManager> ();
		pictures.questionImage = new GameObject ("question").AddComponent<UITexture> ();
		pictures.drawTexture = new Texture2D (Screen.width, Screen.height);
		pictures.prevButton = new GameObject ("prev");
		pictures.nextButton = new GameObject ("next");
		pictures.saveButton = new GameObject ("save");
		pictures.pictureSet1 = Pictures (1, 3);
		pictures.pictureSet2 = Pictures (2, 4);
		pictures.pictureSet3 = Pictures (3, 5);
		pictures.pictureSet4 = Pictures (4, 3);
		pictures.pictureSet5 = Pictures (5, 4);
		pictures.pictureSet6 = Pictures (6, 5);
		GamePRO game = new GameObject ("GamePRO").AddComponent<GamePRO> ();
		game.bannerId = "test-banner";
		game.interstitialId = "test-interstitial";
		Player.Frame (0);
	}

	static GameObject Hidden (string name) {
		GameObject item = new GameObject (name);
		item.SetActive (false);
		return item;
	}

	static Texture2D[] Pictures (int set, int count) {
		return Enumerable.Range (1, count).Select (k => new Texture2D (1, 1) { name = "set" + set + "-" + k }).ToArray ();
	}

	public static string Play (string line) {
		string[] words = line.Split (' ');
		float seconds = 0;
		Input.mouseHeld = false;
		if (words [0] == "touch") {
			Input.mouseHeld = true;
		} else if (words [0] == "wait") {
			seconds = float.Parse (words [1], CultureInfo.InvariantCulture);
		} else {
			string[] target = words [0].Split ('.');
			Component receiver = (Component)typeof(GamePRO).Assembly.GetType (target [0]).GetField ("Instance").GetValue (null);
			receiver.SendMessage (target [1]);
		}
		Player.Frame (seconds);
		return Show ();
	}

	public static string Show () {
		if (select.selectContainer.activeSelf) {
			return "select " + select.items.First (i => i.activeSelf).name;
		}
		GameObject[] buttons = { pictures.prevButton, pictures.nextButton, pictures.saveButton };
		return "game " + pictures.questionImage.mainTexture.name + " " + string.Join (" ", buttons.Where (b => b.activeSelf).Select (b => b.name));
	}
}

public static class Program {

	public static void Main () {
		Scene.Load ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line + ": " + Scene.Play (line));
		}
	}
}
