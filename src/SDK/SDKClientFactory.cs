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
#if UNITY_ANDROID
			return new AndroidSDKClient(listener);
#else
			return new DummyClient(listener);
#endif
		}

		internal static IntertitialAdClient GetIAdClient(IAdListener listener)
		{
#if UNITY_ANDROID
			return new AndroidInterstitialAdClient(listener);
#else
			return new DummyAdClient(listener);
#endif
		}

		internal static BannerAdClient GetIBannerAdClient(IBannerAdListener listener) {
#if UNITY_ANDROID
			return new AndroidBannerAdClient(listener);
#else
			return new DummyBannerAdClient(listener);
#endif
		}

		internal static BannerAdClient GetIBannerAdClient(IBannerAdListener listener, bool showFirst) {
#if UNITY_ANDROID
			return new AndroidBannerAdClient(listener, showFirst);
#else
			return new DummyBannerAdClient(listener);
#endif
		}

		internal static GAClient GetIGAClient() {
#if UNITY_ANDROID
			return new AndroidGAClient();
#else
			return new DummyGAClient();
#endif
		}

		internal static LBClient GetILBClient(ILBListener listener) {
#if UNITY_ANDROID
			return new AndroidLBClient(listener);
#else
			return new DummyLBClient(listener);
#endif
		}
	}
}
