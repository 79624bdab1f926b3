namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Default purchase flow: IsValidPurchase screens each SKU, completed purchases arrive once
    /// each, and AndroidPublicKey supplies the validation key.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        // Returns true if the SKU specified is for a valid purchase
        // (as opposed to being malformed.)
        bool IsValidPurchase(string sku);

        // Complete the in app purchase by providing a purchase result. This method
        // should only be called once per purchase.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        // The public key to be used in a purchase validation.
        string AndroidPublicKey
        {
            get;
        }
    }
}
