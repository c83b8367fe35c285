namespace GoogleMobileAds.Api {

  /// <summary>
  /// Defines the ad position parameter passed into
  /// the AdView constructor.
  /// </summary>
  public  enum AdPosition {
    /// <summary>
    /// Each value names the screen edge or corner where the banner is anchored.
    /// </summary>
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
  }
}
