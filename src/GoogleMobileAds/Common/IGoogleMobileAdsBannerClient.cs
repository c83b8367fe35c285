namespace GoogleMobileAds.Common {
  /// <summary>
  /// CreateBannerView comes first. LoadAd, ShowBannerView and HideBannerView act on the view it
  /// makes, and DestroyBannerView ends that view, so calls after it need a new create.
  /// </summary>
  internal interface IGoogleMobileAdsBannerClient {

    /// <summary>
    /// Sends a request to create a banner.
    /// </summary>
    /// <param name="adUnitId"> An ad unit id string to initialize the requested
    /// AdView with.</param>
    /// <param name="adSize">The ad size Id to initialize the requested banner.
    /// </param>
    /// <param name="position"> The position of the banner.</param>
    void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);

    /// <summary>
    /// Invokes the loadAd method on the native AdView.
    /// </summary>
    /// <param name="request"> An AdRequest to be used by the native AdRequestBuilder to add keyword
    /// targeting per the request params.</param>
    void LoadAd(GoogleMobileAds.Api.AdRequest request);

    /// <summary>
    /// Sends a request to show a banner.
    /// </summary>
    void ShowBannerView();

    /// <summary>
    /// Sends a request to hide a banner.
    /// </summary>
    void HideBannerView();

    /// <summary>
    /// Sends a request to destroy a banner.
    /// </summary>
    void DestroyBannerView();
  }
}
