/*
 * Wraps a Java SmartBanner object created for the current Unity activity and turns each banner
 * call into a Java method call by name. Callbacks reach the IBannerAdListener only after
 * setBannerAdListener has registered a proxy, because neither constructor registers one.
 */
using UnityEngine;

namespace SDK.Android
{
    class AndroidBannerAdClient : SDK.Common.BannerAdClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass sdkNew;
        private AndroidJavaClass startClass;
        private AndroidJavaObject smartBanner;

        private SDK.Common.IBannerAdListener listener;
        
        public AndroidBannerAdClient(SDK.Common.IBannerAdListener listener){
            this.listener = listener;

            AndroidJavaClass unity = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            this.sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
            this.startClass = new AndroidJavaClass(Utils.StartClassName);

            // The first option is always true. The second is true here and comes from `showFirst`
            // in the other constructor; that is the only difference between the two.
            bool[] options = new bool[2] { true, true };
            this.smartBanner = new AndroidJavaObject(Utils.SmartBannerClassName, this.activity, options);
        }

        public AndroidBannerAdClient(SDK.Common.IBannerAdListener listener, bool showFirst){
            this.listener = listener;

            AndroidJavaClass unity = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            this.sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
            this.startClass = new AndroidJavaClass(Utils.StartClassName);

            bool[] options = new bool[2] { true, showFirst };
            this.smartBanner = new AndroidJavaObject(Utils.SmartBannerClassName, this.activity, options);
        }

        public void setBannerAdListener() {
        	// Each call creates a new BannerAdListener proxy around the same listener and hands it
        	// to a static Java method.
        	startClass.CallStatic("setUnityBannerAdsListener", new BannerAdListener(listener));
        }

        public void loadBannerAd(){
            // load, show, hide and destroy all go to the same SmartBanner instance made in the
            // constructor.
            smartBanner.Call("loadAds");
        }

        public void showBannerAd(){
            smartBanner.Call("showAds");
        }

        public void hideBannerAd(){
            smartBanner.Call("hideAds");
        }

        public void destroyBannerAd(){
            smartBanner.Call("destroyAds");
        }

        public void showTest(string str) {
            // Goes through the static sdkNew class, not the banner object.
            this.sdkNew.CallStatic("showTest", activity, str);
        }
    }
}
