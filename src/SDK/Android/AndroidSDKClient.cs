/*
 * Bridges SDK start, exit and resume calls to static Java methods and passes an SDKListener proxy
 * on start, so that Java callbacks reach the ISDKListener.
 */
using UnityEngine;

namespace SDK.Android
{
    class AndroidSDKClient : SDK.Common.SDKClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass sdkNew;
        private AndroidJavaClass notif;
        private AndroidJavaClass startClass;
        
        private SDK.Common.ISDKListener listener;
        
    	public AndroidSDKClient(SDK.Common.ISDKListener listener){
        	this.listener = listener;
        	
            AndroidJavaClass unity = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            this.sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
            this.startClass = new AndroidJavaClass(Utils.StartClassName);
            this.notif = new AndroidJavaClass(Utils.NotifClassName);
        }
           
		public void startSDK(){
            // Creates the callback proxy at this point, so no SDK callbacks arrive before startSDK
            // is called.
            this.sdkNew.CallStatic("start", activity, new SDKListener(listener));
        }

        public void exitApp() {
            // Only asks Java to show its end notification. Unlike DummyClient, nothing here calls
            // Application.Quit.
            this.notif.CallStatic("showEndNotif", activity);
        }

        public void onResumeDA() {
            startClass.CallStatic("onResumeDA");
        }

        public void showTest(string str) {
            this.sdkNew.CallStatic("showTest", activity, str);
        }
    }
}
