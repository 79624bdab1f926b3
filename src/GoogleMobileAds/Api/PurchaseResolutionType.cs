namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Outcome passed to RecordResolution. Failure is the default value 0.
    /// </summary>
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,

        // This is technically not resolved in the sense that the publisher isn't informed
        // of a resolution.
        InvalidProduct
    }
}
