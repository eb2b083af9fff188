/*
 * Shows a Google Mobile Ads banner at the top of the screen while this object exists, loading it
 * in Start and releasing it in OnDestroy.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsMobView : MonoBehaviour { 
	BannerView bannerView;
	public string adUnitIdIOS;
	public string adUnitIdAndroid;

	public string testDeviceId;
	void Start () {
		if (Application.platform == RuntimePlatform.Android)
		{
			this.bannerView = new BannerView( adUnitIdAndroid, AdSize.Banner, AdPosition.Top );
		}
		else
		{
			// Every platform other than Android, the editor included, uses the iOS unit id.
			this.bannerView = new BannerView( adUnitIdIOS, AdSize.Banner, AdPosition.Top );
		}

		AdRequest request = new AdRequest.Builder().AddTestDevice( testDeviceId )  
				.AddExtra("color_bg", "a0c3e8")
				.AddExtra("color_bg_top", "8ebeee")
				.AddExtra("color_border", "a0c3e8")
				.AddExtra("color_link", "000000")
				.AddExtra("color_text", "626262")
				.AddExtra("color_url", "c31212")
				.Build();
		
		

		this.bannerView.LoadAd( request );
	}

	void OnDestroy(){
		// Stays null if the object is destroyed before Start runs.
		if(this.bannerView != null){
			this.bannerView.Hide();
			this.bannerView.Destroy();
		}
	}
}
