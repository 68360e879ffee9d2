using UnityEngine;

namespace SDK.Common
{
    internal class DummyLBClient : LBClient
    {
        public DummyLBClient(ILBListener listener) {
            Debug.Log("Created DummyLBClient");
        }

        public void init(){
			Debug.Log("Dummy LB init");
		}

		public void connect() {
			Debug.Log("Dummy LB connect");
		}
		
		public void disConnect() {
			Debug.Log("Dummy LB disConnect");
		}
		
		public void signin() {
			Debug.Log("Dummy LB signin");
		}
		
		public void signout() {
			Debug.Log("Dummy LB signout");
		}
		
		public bool isSignedIn() {
			Debug.Log("Dummy LB isSignedIn");

			// Always reports that the user is signed out, so callers that check sign-in first skip
			// their leaderboard work here.
			return false;		
		}
		
		public void showAllLeaderboards() {
			Debug.Log("Dummy LB showAllLeaderboards");
		}
		
		public void showLeaderboard(string leaderboardID) {
			Debug.Log("Dummy LB showLeaderboard: " + leaderboardID);
		}
		
		public void showAchievements() {
			Debug.Log("Dummy LB showAchievements");
		}
		
		public void unlockAchievement(string achievementID) {
			Debug.Log("Dummy LB unlockAchievement: " + achievementID);
		}
		
		public void incrementAchievement(string achievementID, int score) {
			Debug.Log("Dummy LB incrementAchievement: " + achievementID + " & score = " + score);
		}
		
		public void submitScore(string leaderboardID, int score) {
			Debug.Log("Dummy LB submitScore: id=" + leaderboardID + " & score=" + score);
		}
		
		public void onActivityResult(int requestCode, int resultCode) {
			Debug.Log("Dummy LB onActivityResult: requestCode = " + requestCode + ", resultCode = " + resultCode);
		}

        public void showTest(string str) {
        	Debug.Log("Dummy " + str);
    	}
    }
}
