using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {

  /// <summary>
  /// The listener that a BannerView or InterstitialAd hands its client: each Fire call raises
  /// the event of the same name.
  /// </summary>
  public abstract class AdEvents : IAdListener {
    public event EventHandler AdLoaded;
    public event EventHandler<string> AdFailedToLoad;
    public event EventHandler AdOpened;
    public event EventHandler AdClosing;
    public event EventHandler AdClosed;
    public event EventHandler AdLeftApplication;

    void IAdListener.FireAdLoaded() {
      Raise(AdLoaded);
    }

    void IAdListener.FireAdFailedToLoad(string message) {
      if (AdFailedToLoad != null) {
        AdFailedToLoad(this, message);
      }
    }

    void IAdListener.FireAdOpened() {
      Raise(AdOpened);
    }

    void IAdListener.FireAdClosing() {
      Raise(AdClosing);
    }

    void IAdListener.FireAdClosed() {
      Raise(AdClosed);
    }

    void IAdListener.FireAdLeftApplication() {
      Raise(AdLeftApplication);
    }

    private void Raise(EventHandler handler) {
      if (handler != null) {
        handler(this, EventArgs.Empty);
      }
    }
  }
}
