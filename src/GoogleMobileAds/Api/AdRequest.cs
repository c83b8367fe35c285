/*
 * Holds the targeting data sent with each ad load.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Api {

  public class AdRequest {
    public readonly List<string> Keywords = new List<string>();

    public Gender Gender { get; set; }
  }
}
