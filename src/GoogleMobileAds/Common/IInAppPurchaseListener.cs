using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  /// <summary>
  /// This interface encapsulates interfaces necessary to conclude an in-app item purchase. When
  /// FireOnInAppPurchaseFinished is called with a valid product Id, the app must acknowledge this
  /// purchase on completion of the user purchase flow by invoking
  /// IInAppPurchaseResult.FinishPurchase().
  /// </summary>
  internal interface IInAppPurchaseListener {

    /// <summary>
    /// Indicates a purchased (per the purchase flow) an inapp item (per the
    /// ProductId) if the result is valid. As indicated in the IInAppPurchaseResult
    /// signature, the developer should call IInAppPurchaseResult.finishPurchase() within 3 hours
    /// of receiving this callback to execute a refund for invalid purchase.
    ///
    /// For example, if result is not valid:
    ///   if (!result.ProductId.Equals("android.test.purchased")) {
    ///     result.FinishPurchase();
    ///   }
    /// </summary>
    /// <param name="result">
    /// The verification result for the prompted in-app item purchase.
    /// </param>
    void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

    /// <summary>
    /// Determine whether the product is eligible for inapp purchase by the device.
    /// </summary>
    /// <returns> <c>true</c>, if purchase product is eligible, else <c>false</c>.</returns>
    /// <param name ="sku">Product identifier.</param>
    bool FireIsValidPurchase(string sku);
  }
}
