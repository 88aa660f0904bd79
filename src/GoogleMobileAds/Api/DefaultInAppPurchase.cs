/*
 * Gender values, and the default purchase flow: a processor checks SKUs, supplies the Android
 * public key and completes finished purchases.
 */
using GoogleMobileAds;

namespace GoogleMobileAds.Api
{
    public enum Gender {
        Unknown,
        Male,
        Female
    }

    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
        string AndroidPublicKey { get; }
    }

    public interface IInAppPurchaseResult
    {
        string ProductId { get; }
        void FinishPurchase();
    }
}
