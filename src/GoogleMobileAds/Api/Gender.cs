/*
 * Declares a three-value Gender enumeration whose default value is Unknown.
 */
namespace GoogleMobileAds.Api {

  public enum Gender {
    Unknown,
    Male,
    Female
  }
}
