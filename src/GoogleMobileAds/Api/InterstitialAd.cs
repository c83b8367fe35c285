/*
 * A full-screen ad wrapper that registers itself with a factory-made client as ad listener and
 * forwards load, show and destroy. It is also the purchase listener: SetInAppPurchaseHandler
 * stores the handler and passes this object to the client, which answers through the two Fire
 * methods.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {

  public class InterstitialAd : AdEvents, IInAppPurchaseListener {
    private IGoogleMobileAdsInterstitialClient client;
    private IInAppPurchaseHandler purchaseHandler;

    public InterstitialAd(string adUnitId) {
      client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
      client.CreateInterstitialAd(adUnitId);
    }

    public void LoadAd(AdRequest request) {
      client.LoadAd(request);
    }

    public bool IsLoaded() {
      return client.IsLoaded();
    }

    public void Show() {
      client.ShowInterstitial();
    }

    public void Destroy() {
      client.DestroyInterstitial();
    }

    public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler) {
      purchaseHandler = handler;
      client.SetInAppPurchaseParams(this, handler.AndroidPublicKey);
    }

    /// <summary>
    /// Both purchase callbacks go to the stored handler, so they need SetInAppPurchaseHandler
    /// called first.
    /// </summary>
    void IInAppPurchaseListener.FireOnInAppPurchaseFinished(IInAppPurchaseResult result) {
      purchaseHandler.OnInAppPurchaseFinished(result);
    }

    bool IInAppPurchaseListener.FireIsValidPurchase(string sku) {
      return purchaseHandler.IsValidPurchase(sku);
    }
  }
}
