/*
 * Forwards tracking calls to static methods of the Java class named by Utils.GATrackerClassName,
 * passing the current Unity activity as the first argument of each.
 */
using UnityEngine;

namespace SDK.Android
{
    class AndroidGAClient : SDK.Common.GAClient
    {
        AndroidJavaObject activity;
        AndroidJavaClass gaTracker;
        
        public AndroidGAClient ()
        {
            AndroidJavaClass unity = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            this.gaTracker = new AndroidJavaClass(Utils.GATrackerClassName);
        }

        public void trackAppView(){
            gaTracker.CallStatic("trackAppView", activity);
        }

        public void trackScreenView(string screenName){
            gaTracker.CallStatic("trackScreenView", activity, screenName);
        }

        public void trackEvent(string screenName, string category, string action, string label){
            gaTracker.CallStatic("trackEvent", activity, screenName, category, action, label);
        }

        public string getPackageName() {
            // Reads the package name from the activity itself, not from the tracker class.
            return this.activity.Call<string>("getPackageName");
        }    
    }
}
