namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This is an internal interface implemented by concrete clients for the
    // purpose of providing a consistent interface for the underlying client's
    // functionality.
    //
    // This interface should not be used by end users.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create new banner view.
        void CreateBannerView(string adUnitId,
                              AdSize adSize, AdPosition position);

        // Load an ad.
        void LoadAd(AdRequest request);

        // Displays the banner view.
        void ShowBannerView();

        // Hides the banner view.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
