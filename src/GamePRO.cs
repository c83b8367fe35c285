using UnityEngine;
using GoogleMobileAds.Api;

public class GamePRO : MonoBehaviour {

	public static GamePRO Instance;
	public string bannerId;
	public string interstitialId;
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

	public void Open(int index){
		PictureManager.Instance.SetCurrentPictures (index);
	}

	public void Close(){
	}

	public void ReloadNormalBanner(){
		if (bannerView != null) {
			bannerView.Destroy ();
		}
		bannerView = new BannerView (bannerId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest ());
	}

	public void ShowInterstitialBanner(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}

	private void RequestInterstitial(){
		interstitial = new InterstitialAd (interstitialId);
		interstitial.AdClosed += OnInterstitialClosed;
		interstitial.LoadAd (new AdRequest ());
	}

	private void OnInterstitialClosed(object sender, System.EventArgs args){
		interstitial.Destroy ();
		RequestInterstitial ();
	}
}
