/*
 * Gets a client from the factory, passing itself as listener so client callbacks raise its
 * AdEvents, then creates the view; LoadAd and Destroy forward to it.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {

  public class BannerView : AdEvents {
    private IGoogleMobileAdsBannerClient client;

    public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
      client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
      client.CreateBannerView(adUnitId, adSize, position);
    }

    public void LoadAd(AdRequest request) {
      client.LoadAd(request);
    }

    public void Destroy() {
      client.DestroyBannerView();
    }
  }
}
