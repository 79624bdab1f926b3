namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Native ad kinds. Publisher-defined custom templates are the only kind.
	/// </summary>
	public enum NativeAdType
	{
		// A custom native ad defined by the publisher.
		CustomTemplate
	}
}
