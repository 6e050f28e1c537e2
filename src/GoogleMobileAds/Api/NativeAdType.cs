/*
 * Native ad kinds; only the custom template kind, valued zero, exists.
 */
namespace GoogleMobileAds.Api {
	public enum NativeAdType {
		CustomTemplate = 0,
	}
}
