namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Platform-side entry point for starting the mobile ads service.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initialize the Google Mobile Ads App with an application ID.
        void Initialize(string appId);
    }
}
