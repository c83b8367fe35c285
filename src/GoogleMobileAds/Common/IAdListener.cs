namespace GoogleMobileAds.Common {
  /// <summary>
  /// For each request, either FireAdLoaded or FireAdFailedToLoad is expected. After a click,
  /// FireAdOpened comes first, then FireAdClosing, then FireAdClosed.
  /// </summary>
  internal interface IAdListener {
    /// <summary>
    /// Called when an ad is received from the adserver.
    /// </summary>
    void FireAdLoaded();

    /// <summary>
    /// Called when queries to the adserver return back with no ads being served.
    /// </summary>
    /// <param name="message">Details of the failure.</param>
    void FireAdFailedToLoad(string message);

    /// <summary>
    /// Called when an ad is clicked.
    /// </summary>
    void FireAdOpened();

    /// <summary>
    /// Called when the user is about to return to the application after clicking on an ad.
    /// </summary>
    void FireAdClosing();

    /// <summary>
    /// Called when the user returned to the application after an ad click.
    /// </summary>
    void FireAdClosed();

    /// <summary>
    /// Called when the user is about to leave the application.
    /// This will most likely be when the user is redirected to the Market.
    /// </summary>
    void FireAdLeftApplication();
  }
}
