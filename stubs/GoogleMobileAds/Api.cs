// Stand-in of the Google Mobile Ads SDK's types that the vendored interfaces name (the SDK is not
// rebuilt): only what is used.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public enum AdPosition
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
