/*
 * Struct of three flags marking which native ad kinds are requested.
 */
namespace GoogleMobileAds.iOS {
	public struct NativeAdTypes {
		public bool CustomTemplateAd;
		public bool AppInstallAd;
		public bool ContentAd;
	}
}
