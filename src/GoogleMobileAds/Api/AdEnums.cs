#region IDefaultInAppPurchaseProcessor
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The plugin hands completed purchases to this processor. The app grants the product, then
    /// calls FinishPurchase. IsValidPurchase decides per sku whether a conversion is recorded.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an in-app purchase has completed.  Perform your credit and/or 
        /// record processing and inventory delivery here.  
        /// Call <see cref="IInAppPurchaseResult.FinishPurchase"/> to have the consumable product
        /// resolved with Google Play.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Return true if you would like to record an in-app purchase-driven conversion for this purchase.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The public key of the application used to verify purchases.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
#endregion

#region ICustomInAppPurchaseProcessor
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Unlike the default processor, the implementer decides the outcome. Every purchase handed
    /// here should end with one RecordResolution call.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an in-app purchase has been initiated.  Perform your 
        /// credit and/or record processing and inventory delivery here, then
        /// record the resolution of the purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
#endregion

#region ICustomInAppPurchase
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A pending purchase passed to ICustomInAppPurchaseProcessor. ProductId identifies what to
    /// grant, and RecordResolution reports the outcome back.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// The product ID of the purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Record the type of resolution for the purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
#endregion

#region IInAppPurchaseResult
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// In-App Purchase result.  Process the specific purchase and then call 
    /// <see cref="FinishPurchase"/> to have the consumable product
    /// resolved with Google Play.  
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Product ID of the purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Call this to resolve the consumable with Google Play.
        /// </summary>
        void FinishPurchase();
    }
}
#endregion

#region PurchaseResolutionType
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The type of purchase resolution for the In-App purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Resolution of failure
        /// </summary>
        Failure = 0,

         /// <summary>
         /// Resolution of success
         /// </summary>
        Success,

        /// <summary>
        /// Resolution of cancelled
        /// </summary>
        Cancelled,

        /// <summary>
        /// Resolution of invalid product
        /// </summary>
        InvalidProduct        
    }
}
#endregion

#region NativeAdType
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad type for custom templates.
        /// </summary>
        CustomTemplate
    }
}
#endregion

#region Gender
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Indicates the user's gender is not known.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates the user is a male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Indicates the user is a female.
        /// </summary>
        Female = 2
    }
}
#endregion
