/*
 * A single drawing and ads controller that other scripts reach through the static Instance set in
 * Awake. While canDraw is above 0 and button 0 is held, Update paints a square brush into
 * PictureManager's shared drawTexture. Save writes that texture as a PNG to the first free
 * numbered file and spawns a toast. Start loads a banner and an interstitial, and each closed
 * interstitial is replaced by a freshly requested one.
 */
using UnityEngine;
using System.IO;
using GoogleMobileAds.Api;

public class GamePRO : MonoBehaviour {

	public static GamePRO Instance;
	public string bannerId;
	public string interstitialId;
	public Color brushColor = new Color (0, 0, 0, 1);
	public int brushSize = 4;
	public GameObject toastPrefab;
	private int canDraw;
	private BannerView bannerView;
	private InterstitialAd interstitial;
	// Use this for initialization
	void Awake () {
		Instance = this;
	}

	void Start () {
		ReloadNormalBanner ();
		RequestInterstitial ();
	}

	// Update is called once per frame
	void Update () {
		if (canDraw > 0 && Input.GetMouseButton (0)) {
			Paint (Input.mousePosition);
		}
	}

	/// <summary>
	/// Drawing is on while the value is above 0.
	/// </summary>
	void SetCanDraw(int value){
		canDraw = value;
	}

	private void Paint(Vector3 position){
		Texture2D texture = PictureManager.Instance.drawTexture;
		// The brush is a brushSize square centred on the touch; with size 4 at (10,10), left and
		// bottom are 8, so x and y run 8..11 for 16 pixels.
		int left = (int)position.x - brushSize / 2;
		int bottom = (int)position.y - brushSize / 2;
		// The loops clip to the texture. A touch at (0,0) gives left -2, so only x and y 0..1 are
		// filled, 4 pixels.
		for (int x = System.Math.Max (left, 0); x < System.Math.Min (left + brushSize, texture.width); x++) {
			for (int y = System.Math.Max (bottom, 0); y < System.Math.Min (bottom + brushSize, texture.height); y++) {
				texture.SetPixel (x, y, brushColor);
			}
		}
		texture.Apply ();
	}

	public void Save(){
		int number = 1;
		// Takes the lowest number with no file. With drawing1 and drawing3 present, this picks
		// drawing2.
		while (File.Exists (SavePath (number))) {
			number++;
		}
		File.WriteAllBytes (SavePath (number), PictureManager.Instance.drawTexture.EncodeToPNG ());
		GameObject toast = Instantiate (toastPrefab);
		toast.GetComponent<Toast> ().SetText ("Saved");
	}

	private string SavePath(int number){
		return Path.Combine (Application.persistentDataPath, "drawing" + number + ".png");
	}

	public void Open(int index){
		PictureManager.Instance.SetCurrentPictures (index);
	}

	public void Close(){
		canDraw = 0;
	}

	public void ReloadNormalBanner(){
		// Destroying the old view first keeps a single banner after each reload.
		if (bannerView != null) {
			bannerView.Destroy ();
		}
		bannerView = new BannerView (bannerId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest ());
	}

	public void ShowInterstitialBanner(){
		// When no ad has loaded yet, the call does nothing and is not retried.
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}

	private void RequestInterstitial(){
		interstitial = new InterstitialAd (interstitialId);
		interstitial.AdClosed += OnInterstitialClosed;
		interstitial.LoadAd (new AdRequest ());
	}

	/// <summary>
	/// Destroying and requesting again keeps one interstitial loading after every close, ready for
	/// the next ShowInterstitialBanner.
	/// </summary>
	private void OnInterstitialClosed(object sender, System.EventArgs args){
		interstitial.Destroy ();
		RequestInterstitial ();
	}
}
