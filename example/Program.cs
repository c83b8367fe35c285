// The Unity player's part: loads the scene as the editor would hold it, then runs one frame a line
// of standard input ("SelectPRO.SwitchRight" clicks, "touch X Y" holds the mouse, "wait S").
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds by hand the object graph the game scripts expect, then prints the visible state as one
/// line. The static fields let Show and the tests reach both managers.
/// </summary>
public static class Scene {

	public static SelectPRO select;
	public static PictureManager pictures;

	public static void Load () {
		// GameObject.scene and Time.time are static, so a second Load, as each test does, must
		// empty them first.
		Player.Clear ();
		// Every drawable pixel comes from this 64×48 size, since drawTexture is created from it
		// below.
		UnityEngine.Screen.width = 64;
		UnityEngine.Screen.height = 48;
		// CreateDirectory returns an existing folder, so saves from earlier runs stay and Save
		// numbering continues past them.
		Application.persistentDataPath = Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "drawings")).FullName;
		select = new GameObject ("SelectPRO").AddComponent<SelectPRO> ();
		select.selectContainer = new GameObject ("select");
		select.gameContainer = new GameObject ("game");
		// All six items start hidden. Screen picks the first active one, so it throws if none is
		// active.
		select.items = Enumerable.Range (1, 6).Select (i => Hidden ("item" + i)).ToArray ();
		pictures = new GameObject ("PictureManager").AddComponent<PictureManager> ();
		pictures.questionImage = new GameObject ("question").AddComponent<UITexture> ();
		pictures.drawTexture = new Texture2D (UnityEngine.Screen.width, UnityEngine.Screen.height);
		pictures.prevButton = new GameObject ("prev");
		pictures.nextButton = new GameObject ("next");
		pictures.saveButton = new GameObject ("save");
		// Set n holds textures named "setn-1" up to its count, and Screen prints that name, e.g.
		// "set1-3".
		pictures.pictureSet1 = Pictures (1, 3);
		pictures.pictureSet2 = Pictures (2, 4);
		pictures.pictureSet3 = Pictures (3, 5);
		pictures.pictureSet4 = Pictures (4, 3);
		pictures.pictureSet5 = Pictures (5, 4);
		pictures.pictureSet6 = Pictures (6, 5);
		GamePRO game = new GameObject ("GamePRO").AddComponent<GamePRO> ();
		game.bannerId = "test-banner";
		game.interstitialId = "test-interstitial";
		// The hidden prefab never gets Awake, Start or Update; only its Instantiate copies run.
		game.toastPrefab = Hidden ("toast");
		game.toastPrefab.AddComponent<UILabel> ();
		game.toastPrefab.AddComponent<Toast> ();
		// A zero-second frame runs every Awake, then every Start, so Instance fields and ads exist
		// before the first input line.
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

	public static void Play (string line) {
		string[] words = line.Split (' ');
		float seconds = 0;
		// The button is released on every line, so a touch paints only during its own frame.
		Input.mouseHeld = false;
		if (words [0] == "touch") {
			Input.mouseHeld = true;
			Input.mousePosition = new Vector3 (float.Parse (words [1]), float.Parse (words [2]), 0);
		} else if (words [0] == "wait") {
			seconds = float.Parse (words [1], CultureInfo.InvariantCulture);
		} else {
			string[] target = words [0].Split ('.');
			// "SelectPRO.SwitchRight" reads SelectPRO's static Instance and sends SwitchRight to
			// its object. An unknown type name makes GetType return null and throws.
			Component receiver = (Component)typeof(GamePRO).Assembly.GetType (target [0]).GetField ("Instance").GetValue (null);
			receiver.SendMessage (target [1]);
		}
		// Each line ends in exactly one frame; "wait" adds its seconds to Time.time before the
		// Update calls.
		Player.Frame (seconds);
	}

	public static string Show () {
		// New textures hold all-zero colours, so pixels with alpha above 0 are the painted ones.
		string shown = Screen () + ", " + pictures.drawTexture.pixels.Count (p => p.a > 0) + " drawn";
		foreach (Toast toast in Player.Live ().OfType<Toast> ()) {
			UILabel label = toast.GetComponent<UILabel> ();
			shown += ", toast " + label.text + " " + label.alpha.ToString ("0.00", CultureInfo.InvariantCulture);
		}
		return shown;
	}

	public static string Screen () {
		if (select.selectContainer.activeSelf) {
			return "select " + select.items.First (i => i.activeSelf).name;
		}
		GameObject[] buttons = { pictures.prevButton, pictures.nextButton, pictures.saveButton };
		// For example, "game set1-2 prev next".
		return "game " + pictures.questionImage.mainTexture.name + " " + string.Join (" ", buttons.Where (b => b.activeSelf).Select (b => b.name));
	}
}

public static class Program {

	public static void Main () {
		Scene.Load ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Scene.Play (line);
			Console.WriteLine ("> " + line + ": " + Scene.Show ());
		}
	}
}
