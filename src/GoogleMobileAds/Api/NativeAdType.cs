/*
 * Native ad kinds; only the custom template kind is defined.
 */
namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate = 0
	}
}
