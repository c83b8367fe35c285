/*
 * xUnit tests that drive the game through Scene.Play one input line at a time and check Screen's
 * text, the pixel layer, saved PNGs and the ad stub's log. xUnit builds the class anew for each
 * test, so the constructor gives every test a freshly loaded scene, a captured console and an
 * empty save folder. AdsClient's purchase listener and list are static, so they outlive a single
 * test.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using StbImageSharp;
using UnityEngine;
using Xunit;

public class GameTests {

	readonly StringWriter log = new StringWriter ();

	public GameTests () {
		// The ad stub and Debug.Log write to Console, so the ad tests search this captured text.
		Console.SetOut (log);
		Scene.Load ();
		// This must follow Load, which points persistentDataPath at the shared drawings folder; a
		// new empty folder makes Single() see only this test's file.
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
	}

	string Play (params string[] lines) {
		string shown = null;
		foreach (string line in lines) {
			Scene.Play (line);
			// Screen, unlike Show, leaves out the pixel count and toasts.
			shown = Scene.Screen ();
		}
		return shown;
	}

	[Fact]
	public void SelectWrapsBothWays () {
		Assert.Equal ("select item6", Play ("SelectPRO.SwitchLeft"));
		Assert.Equal ("select item1", Play ("SelectPRO.SwitchRight"));
	}

	[Fact]
	public void OpenShowsTheBrowsedOrFixedSet () {
		Assert.Equal ("game set2-1 next", Play ("SelectPRO.SwitchRight", "SelectPRO.Load"));
		Assert.Equal ("game set3-1 next", Play ("SelectPRO.Close", "SelectPRO.Open3"));
	}

	[Fact]
	public void StepsShowSaveOnlyOnTheLastPicture () {
		Assert.Equal ("game set1-3 prev save", Play ("SelectPRO.Open1", "PictureManager.NextSlide", "PictureManager.NextSlide"));
		Assert.Equal ("game set1-2 prev next", Play ("PictureManager.PrevSlide"));
		Assert.Equal ("game set1-1 next", Play ("PictureManager.PrevSlide"));
		Assert.Equal ("game set2-1 next", Play ("PictureManager.NextSlide", "PictureManager.NextSlide", "SelectPRO.Close", "SelectPRO.Open2"));
	}

	[Fact]
	public void CloseReturnsToTheBrowsedItem () {
		Assert.Equal ("select item6", Play ("SelectPRO.SwitchLeft", "SelectPRO.Load", "SelectPRO.Close"));
	}

	[Fact]
	public void StepsReloadTheBannerAndTheLastShowsTheInterstitial () {
		Play ("SelectPRO.Open1", "PictureManager.NextSlide");
		// NextSlide is expected to reload the banner. RequireView logs the call name before the
		// view is recreated at 320x50 and loaded.
		Assert.Contains ("DestroyBannerView\nCreateBannerView test-banner 320x50 Bottom\nLoadAd\nAdLoaded test-banner", log.ToString ());
		Assert.DoesNotContain ("ShowInterstitial", log.ToString ());
		Play ("PictureManager.NextSlide");
		// The stub closes the interstitial at once, so GamePRO's close handler destroys it and
		// requests a new one within the same frame.
		Assert.Contains ("AdOpened\nAdClosing\nAdClosed\nDestroyInterstitial\nCreateInterstitialAd test-interstitial\nLoadAd\nAdLoaded", log.ToString ());
	}

	[Fact]
	public void AnEmptyAdUnitIdFailsToLoad () {
		string message = null;
		BannerView banner = new BannerView ("", AdSize.Banner, AdPosition.Top);
		// The handler can be attached after construction because only LoadAd fires events.
		banner.AdFailedToLoad += (sender, text) => message = text;
		banner.LoadAd (new AdRequest ());
		Assert.Equal ("No ad unit id", message);
	}

	class Handler : IInAppPurchaseHandler {
		public string AndroidPublicKey { get { return "key"; } }

		public bool IsValidPurchase (string sku) {
			return sku == "coins";
		}

		public void OnInAppPurchaseFinished (IInAppPurchaseResult result) {
			result.FinishPurchase ();
		}
	}

	[Fact]
	public void OnlyAValidPurchaseIsFinished () {
		new InterstitialAd ("test-interstitial").SetInAppPurchaseHandler (new Handler ());
		// Other tests may already have finished purchases into this static list.
		AdsClient.finishedPurchases.Clear ();
		// The handler rejects "gems", so only "coins" reaches FinishPurchase.
		AdsClient.Purchase ("gems");
		AdsClient.Purchase ("coins");
		Assert.Equal (new[] { "coins" }, AdsClient.finishedPurchases);
	}

	int Drawn () {
		return Scene.pictures.drawTexture.pixels.Count (p => p.a > 0);
	}

	[Fact]
	public void TouchesDrawOnlyInAnOpenSet () {
		Play ("SelectPRO.Open1", "touch 10 10");
		// That is one 4×4 brush; the corner touch then adds a clipped 2×2, giving 20.
		Assert.Equal (16, Drawn ());
		Play ("touch 0 0");
		Assert.Equal (20, Drawn ());
		Play ("SelectPRO.Close", "touch 40 40");
		Assert.Equal (20, Drawn ());
		Play ("SelectPRO.Open2");
		Assert.Equal (0, Drawn ());
	}

	[Fact]
	public void SaveWritesTheLayerAsPngAndShowsTheToast () {
		Play ("SelectPRO.Open1", "touch 10 5", "GamePRO.Save");
		ImageResult image = ImageResult.FromMemory (File.ReadAllBytes (Directory.GetFiles (Application.persistentDataPath).Single ()));
		Assert.Equal (16, Enumerable.Range (0, Screen.width * Screen.height).Count (i => image.Data [i * 4 + 3] == 255));
		// EncodeToPNG writes the top row first, so bottom-up row 5 lands at PNG row height-1-5.
		Assert.Equal (255, image.Data [((Screen.height - 1 - 5) * Screen.width + 10) * 4 + 3]);
		Assert.EndsWith ("toast Saved 1.00", Scene.Show ());
	}

	[Fact]
	public void ToastFadesAndGoesOnATouch () {
		Play ("GamePRO.Save", "wait 0.25");
		// The save frame adds no time, so 0.25 s has passed when the expected alpha is 0.75.
		Assert.EndsWith ("toast Saved 0.75", Scene.Show ());
		Play ("wait 0.75");
		Assert.DoesNotContain ("toast", Scene.Show ());
		Play ("GamePRO.Save", "touch 1 1");
		Assert.DoesNotContain ("toast", Scene.Show ());
	}
}
