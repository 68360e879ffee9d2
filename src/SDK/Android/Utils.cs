using UnityEngine;

namespace SDK.Android
{
    /// <summary>
    /// Java class names the Android clients and proxies look up by string. Each one must match a
    /// class or interface in the Android build exactly, because a lookup under a wrong name fails
    /// at run time.
    /// </summary>
    class Utils
    {
    	public const string SDKNewClassName = "com.obnolix.fenrelor.RenrevoNew";
        public const string StartClassName = "com.obnolix.fenrelor.RenrevoStart";
        public const string NotifClassName = "com.obnolix.fenrelor.helper.Notif";
        
        public const string SmartAdsClassName = "com.obnolix.fenrelor.ads.SmartAdsControl";
        public const string GATrackerClassName = "com.obnolix.fenrelor.helper.GATracker";
        public const string UnityMyActivityClassName = "com.obnolix.fenrelor.unity.UnityMyActivity";
        public const string LBControlClassName = "com.obnolix.fenrelor.unity.LBControl";
        public const string SmartBannerClassName = "com.obnolix.fenrelor.ads.SmartBanner";

        /// <summary>
        /// These four name Java interfaces that the listener proxies implement, not classes that
        /// are instantiated.
        /// </summary>
        public const string UnityAdsListenerClassName = "com.obnolix.fenrelor.unity.UnityAdsListener";
        public const string UnityBannerAdsListenerClassName = "com.obnolix.fenrelor.unity.UnityBannerAdsListener";
        public const string UnitySDKListenerClassName = "com.obnolix.fenrelor.unity.UnitySDKListener";
        public const string UnityLBListenerClassName = "com.obnolix.fenrelor.unity.UnityLBListener";
        
        /// <summary>
        /// Only used to read the static "currentActivity" field.
        /// </summary>
        public const string UnityActivityClassName = "com.unity3d.player.UnityPlayer";
    }
}
