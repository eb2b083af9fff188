// A plain stand-in for the ad service: it records what the banner asks of it in Engine.outputs
// and serves no ad.
namespace GoogleMobileAds.Common
{
    using System.Linq;
    using GoogleMobileAds.Api;
    using UnityEngine;

    internal class AdServiceStandIn : IGoogleMobileAdsBannerClient
    {
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Engine.outputs.Add("ad banner " + adUnitId + " " + adSize + " " + position);
        }

        public void LoadAd(AdRequest request)
        {
            Engine.outputs.Add("ad request test devices " + string.Join(",", request.testDevices)
                + " extras " + string.Join(",", request.extras.Select(extra => extra.Key + "=" + extra.Value)));
        }

        public void ShowBannerView()
        {
            Engine.outputs.Add("ad shown");
        }

        public void HideBannerView()
        {
            Engine.outputs.Add("ad hidden");
        }

        public void DestroyBannerView()
        {
            Engine.outputs.Add("ad destroyed");
        }
    }
}
