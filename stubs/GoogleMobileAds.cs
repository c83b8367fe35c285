// Stand-in for the native Google Mobile Ads SDK, which can't run here: it serves no ad and sells
// nothing, but keeps the clients' contracts and prints each call.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common {

  internal static class GoogleMobileAdsClientFactory {
    internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener) {
      return new AdsClient(listener);
    }

    internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener) {
      return new AdsClient(listener);
    }
  }

  internal class AdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient {
    /// <summary>
    /// The store's side: the last listener registered, and the products whose purchase was finished.
    /// </summary>
    internal static IInAppPurchaseListener purchaseListener;
    internal static readonly List<string> finishedPurchases = new List<string>();

    private IAdListener listener;
    private string adUnitId;
    private bool created;
    private bool loaded;

    internal AdsClient(IAdListener listener) {
      this.listener = listener;
    }

    public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) {
      Debug.Log("CreateBannerView " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " " + position);
      this.adUnitId = adUnitId;
      created = true;
    }

    public void CreateInterstitialAd(string adUnitId) {
      Debug.Log("CreateInterstitialAd " + adUnitId);
      this.adUnitId = adUnitId;
      created = true;
    }

    /// <summary>
    /// Loading finishes inside this call, firing AdLoaded or AdFailedToLoad before it returns; the
    /// real SDK reports the result later through these events.
    /// </summary>
    public void LoadAd(AdRequest request) {
      RequireView("LoadAd");
      if (string.IsNullOrEmpty(adUnitId)) {
        Debug.Log("AdFailedToLoad");
        listener.FireAdFailedToLoad("No ad unit id");
      } else {
        Debug.Log("AdLoaded " + adUnitId);
        loaded = true;
        listener.FireAdLoaded();
      }
    }

    /// <summary>
    /// Showing and hiding only log here, while the real SDK changes the banner's visibility.
    /// </summary>
    public void ShowBannerView() {
      RequireView("ShowBannerView");
    }

    public void HideBannerView() {
      RequireView("HideBannerView");
    }

    public void DestroyBannerView() {
      RequireView("DestroyBannerView");
      created = false;
    }

    public bool IsLoaded() {
      return loaded;
    }

    /// <summary>
    /// Opened, Closing and Closed fire back to back with nothing shown; in the real SDK AdClosed
    /// waits until the user dismisses the ad.
    /// </summary>
    public void ShowInterstitial() {
      RequireView("ShowInterstitial");
      if (!loaded) {
        return;
      }
      loaded = false;
      Debug.Log("AdOpened");
      listener.FireAdOpened();
      Debug.Log("AdClosing");
      listener.FireAdClosing();
      Debug.Log("AdClosed");
      listener.FireAdClosed();
    }

    public void DestroyInterstitial() {
      RequireView("DestroyInterstitial");
      created = false;
      loaded = false;
    }

    public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey) {
      Debug.Log("SetInAppPurchaseParams");
      purchaseListener = listener;
    }

    /// <summary>
    /// The only way a purchase happens: a test's own call.
    /// </summary>
    internal static void Purchase(string sku) {
      if (purchaseListener.FireIsValidPurchase(sku)) {
        purchaseListener.FireOnInAppPurchaseFinished(new PurchaseResult(sku));
      }
    }

    private void RequireView(string call) {
      Debug.Log(call);
      if (!created) {
        throw new InvalidOperationException(call + " before a create");
      }
    }

    private class PurchaseResult : IInAppPurchaseResult {
      public PurchaseResult(string productId) {
        ProductId = productId;
      }

      public String ProductId { get; private set; }

      public void FinishPurchase() {
        finishedPurchases.Add(ProductId);
      }
    }
  }
}
