// A plain stand-in for the ad plugin: an ad request with its test devices and extras.
namespace GoogleMobileAds.Api
{
    using System.Collections.Generic;

    public class AdRequest
    {
        public readonly List<string> testDevices;
        public readonly Dictionary<string, string> extras;

        private AdRequest(Builder builder)
        {
            testDevices = new List<string>(builder.testDevices);
            extras = new Dictionary<string, string>(builder.extras);
        }

        public class Builder
        {
            internal readonly List<string> testDevices = new List<string>();
            internal readonly Dictionary<string, string> extras = new Dictionary<string, string>();

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(this);
            }
        }
    }
}
