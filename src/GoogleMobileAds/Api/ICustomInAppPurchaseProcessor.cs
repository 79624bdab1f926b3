namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Publisher callback that receives each in-app purchase for resolving.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        // Upon receipt of an in app purchase, an ICustomInAppPurchase instance is supplied to
        // this callback.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
