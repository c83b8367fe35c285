namespace GoogleMobileAds.Common {
  /// <summary>
  /// The IGoogleMobileAdsInterstitialClient interface.  Developers can call into this interface
  /// to create or show interstitial ads.
  /// </summary>
  internal interface IGoogleMobileAdsInterstitialClient {

    /// <summary>
    /// Sends a request to create an interstitial ad.
    /// </summary>
    /// <param name="adUnitId"> An ad unit id string to initialize the requested InterstitialAd with.</param>
    void CreateInterstitialAd(string adUnitId);

    /// <summary>
    /// Invoke the loadAd method on the native InterstitialAd.
    /// </summary>
    /// <param name="request"> An AdRequest to be used by the native AdRequestBuilder to add keyword
    /// targeting per the request params.</param>
    void LoadAd(GoogleMobileAds.Api.AdRequest request);

    /// <summary>
    /// Determines whether an interstitial ad maintained by the InterstitialClientProxy has been
    /// loaded. Should be healthy to invoke this method at a regular interval to update any UX
    /// accordingly.
    /// </summary>
    /// <returns><c>true</c>, if an ad has been loaded, <c>false</c> otherwise.</returns>
    bool IsLoaded();

    /// <summary>
    /// Sends a request to show the current loaded interstitial ad.
    /// </summary>
    void ShowInterstitial();

    /// <summary>
    /// Sends a request to destroy an interstitial ad.
    /// </summary>
    void DestroyInterstitial();

    /// <summary>
    /// Registers a new listener to be notified of in-app purchase events
    /// by the native interstitialAd.
    /// </summary>
    /// <param name="listener">
    /// A IInAppPurchaseListener to listen in on in-app purchase events.
    /// </param>
    /// <param name="androidPublicKey">
    /// Android Google Play store public key. This key is used by the SDK to verify
    /// purchase results.
    /// </param>
    void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
  }
}
