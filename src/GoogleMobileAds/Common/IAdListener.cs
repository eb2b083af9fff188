namespace GoogleMobileAds.Common
{
    // This is an internal interface implemented by all concrete ad clients
    // to notify BannerView and InterstitialAd of ad events.
    //
    // This interface should not be used by end users.
    internal interface IAdListener
    {
        // Called when an ad is successfully received.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad is about to close an overlay that covers the screen.
        void FireAdClosing();

        // Called when an ad is closed an overlay that covers the screen.
        void FireAdClosed();

        // Called when an ad leaves the application (e.g., to go to the browser).
        void FireAdLeftApplication();
    }
}
