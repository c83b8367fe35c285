using System;

namespace GoogleMobileAds.Api {

  /// Instances of this interface are used by the mediation adapters to verify in-app item
  /// purchases.
  public interface IInAppPurchaseHandler {
    /// Called when an in app purchase verification finishes. As indicated in the IInAppPurchaseResult
    /// signature, the developer should call IInAppPurchaseResult.finishPurchase() within 3 hours of
    /// receiving this callback to execute a refund for invalid purchase.
    ///
    /// For example, if result is not valid:
    ///   if (!result.ProductId.Equals("android.test.purchased")) {
    ///     result.FinishPurchase();
    ///   }
    void OnInAppPurchaseFinished(IInAppPurchaseResult result);

    /// Determine whether the product is eligible for inapp purchase by the device.
    bool IsValidPurchase(String sku);

    /// Returns the Play Store public key that allows the SDK to verify purchase results.
    string AndroidPublicKey { get; }
  }
}
