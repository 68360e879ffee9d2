/*
 * Bridges leaderboard and achievement calls to a Java LBControl instance that is built with the
 * current activity. Unlike the ad clients, it registers its LBListener proxy inside the
 * constructor, so activity-result callbacks can reach the ILBListener from the start.
 */
using UnityEngine;

namespace SDK.Android
{
    class AndroidLBClient : SDK.Common.LBClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass unityMyActivity;

        private AndroidJavaClass lbControlClass;
        private AndroidJavaObject lbControl;

        private SDK.Common.ILBListener listener;

        public AndroidLBClient(SDK.Common.ILBListener listener){
            this.listener = listener;

            AndroidJavaClass unity = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            this.unityMyActivity = new AndroidJavaClass(Utils.UnityMyActivityClassName);
            this.lbControlClass = new AndroidJavaClass(Utils.LBControlClassName);
            // The same class name is used twice: once as a class for the static showTest and once
            // as a new instance for every other call.
            this.lbControl = new AndroidJavaObject(Utils.LBControlClassName, activity);
        
            setUnityLBListener();
        }

        public void setUnityLBListener() {
            unityMyActivity.CallStatic("setUnityLBListener",new LBListener(listener));
        }

        public void init(){
			// Passes the activity again, even though the instance was already built with it.
			lbControl.Call("init", activity);
		}

		public void connect() {
			lbControl.Call("connect");
		}
		
		public void disConnect() {
			lbControl.Call("disConnect");
		}
		
		public void signin() {
			lbControl.Call("signin");
		}
		
		public void signout() {
			lbControl.Call("signout");
		}
		
		public bool isSignedIn() {
			return lbControl.Call<bool>("isSignedIn");		
		}
		
		public void showAllLeaderboards() {
			lbControl.Call("showAllLeaderboards", activity);
		}
		
		public void showLeaderboard(string leaderboardID) {
			lbControl.Call("showLeaderboard", activity, leaderboardID);
		}
		
		public void showAchievements() {
			lbControl.Call("showAchievements", activity);
		}
		
		public void unlockAchievement(string achievementID) {
			lbControl.Call("unlockAchievement", achievementID);
		}
		
		public void incrementAchievement(string achievementID, int score) {
			lbControl.Call("incrementAchievement", achievementID, score);
		}
		
		public void submitScore(string leaderboardID, int score) {
			lbControl.Call("submitScore", leaderboardID, score);
		}
		
		/// <summary>
		/// Forwards the result codes to the Java side; the Java side answers through the LBListener
		/// registered in the constructor.
		/// </summary>
		public void onActivityResult(int requestCode, int resultCode) {
			lbControl.Call("onActivityResult", requestCode, resultCode);
		}

        public void showTest(string str) {
            // Static call on the LBControl class, not on the instance.
            this.lbControlClass.CallStatic("showTest", activity, str);
        }
    }
}
