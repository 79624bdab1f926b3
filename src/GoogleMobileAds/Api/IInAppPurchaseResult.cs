namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A completed purchase passed to ProcessCompletedInAppPurchase. FinishPurchase ends it.
	/// </summary>
	public interface IInAppPurchaseResult
	{
		// Get the product ID for the purchase.
		string ProductId { get; }

		// Requests the purchase to finish.
		void FinishPurchase();
	}
}
