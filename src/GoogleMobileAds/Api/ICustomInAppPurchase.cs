namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A purchase given to a custom processor. The outcome is reported through RecordResolution.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        // Gets the ID for the in app purchase.
        string ProductId { get; }

        // Requests that a purchase be resolved. The PurchaseResolutionType parameter indicates
        // what the resolution of the purchase was.
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
