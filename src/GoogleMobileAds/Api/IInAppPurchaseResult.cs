using System;

namespace GoogleMobileAds.Api {

  /// This interface encapsulates all information returned to
  /// IInAppPurchaseHandler.OnInAppPurchaseFinished for a single purchased item.
  public interface IInAppPurchaseResult {
    /// Provides a product ID for an item purchased in app.
    String ProductId { get; }

    /// Completes a pending item purchase.
    void FinishPurchase();
  }
}
