// A plain stand-in for the ad plugin: the banner hands each call on to its client.
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public class BannerView
    {
        private readonly IGoogleMobileAdsBannerClient client = new AdServiceStandIn();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }
    }
}
