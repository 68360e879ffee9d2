using SDK.Common;
using SDK.Android;

namespace SDK
{
	class SDKClientFactory
	{
		public SDKClientFactory ()
		{
		}
		
		internal static SDKClient GetISDKClient(ISDKListener listener) {
			return new AndroidSDKClient(listener);
		}

		internal static IntertitialAdClient GetIAdClient(IAdListener listener)
		{
			return new AndroidInterstitialAdClient(listener);
		}

		internal static BannerAdClient GetIBannerAdClient(IBannerAdListener listener) {
			return new AndroidBannerAdClient(listener);
		}

		internal static BannerAdClient GetIBannerAdClient(IBannerAdListener listener, bool showFirst) {
			return new AndroidBannerAdClient(listener, showFirst);
		}

		internal static GAClient GetIGAClient() {
			return new AndroidGAClient();
		}

		internal static LBClient GetILBClient(ILBListener listener) {
			return new AndroidLBClient(listener);
		}
	}
}
