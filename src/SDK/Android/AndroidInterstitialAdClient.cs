/*
 * Bridges interstitial-ad requests to static methods on two Java classes: startClass for
 * registering the listener and for load-and-show, and smartAdsControl for separate load and show
 * calls. The IAdListener gets callbacks only after setAdListener registers an AdListener proxy.
 */
using UnityEngine;
using System;

namespace SDK.Android
{
    class AndroidInterstitialAdClient : SDK.Common.IntertitialAdClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass sdkNew;
        private AndroidJavaClass startClass;
        private AndroidJavaClass smartAdsControl;
        
        private SDK.Common.IAdListener listener;

        public AndroidInterstitialAdClient(SDK.Common.IAdListener listener)
        {
            this.listener = listener;

            AndroidJavaClass unity = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            this.sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
            this.startClass = new AndroidJavaClass(Utils.StartClassName);
            this.smartAdsControl = new AndroidJavaClass(Utils.SmartAdsClassName);
        }
        
        public void setAdListener() {
            startClass.CallStatic("setUnityAdsListener", new AdListener(listener));
        }

        public bool loadAndShow(string param) {
            // Returns whatever boolean the Java method returns. The "WithoutActivity" overload
            // calls the same Java method name without the activity argument.
            return startClass.CallStatic<bool>("loadAndShowIntersAd", param, activity);
        }

        public bool loadAndShowWithoutActivity(string param) {
            return startClass.CallStatic<bool>("loadAndShowIntersAd", param);
        }

        public void loadAd(string param){
            // Any exception from the Java call is caught and discarded, so the caller gets no sign
            // that the load failed.
            try{
                smartAdsControl.CallStatic("loadIntersAds", param, activity);
            } catch (Exception e) {
            }
        }

        public void loadAdWithoutActivity (string param){
            try{
                smartAdsControl.CallStatic("loadIntersAds", param);
            } catch (Exception e) {
            }
        }

        public void showAd(string param){
            // Unlike the load methods, an exception here reaches the caller.
            smartAdsControl.CallStatic("showIntersAds", param, activity);
        }

        public void showTest(string str) {
            this.sdkNew.CallStatic("showTest", activity, str);
        }

    }
}
