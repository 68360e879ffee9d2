/*
 * Declares initialization, connection, sign-in, leaderboard, achievement and score operations,
 * plus an activity-result entry point.
 */
using UnityEngine;

namespace SDK.Common
{
    interface LBClient
    {
        void init();

        void connect();

        void disConnect();

        void signin();

        void signout();

        bool isSignedIn();

        void showAllLeaderboards();

        void showLeaderboard(string leaderboardID);

        void showAchievements();

        void unlockAchievement(string achievementID);

        void incrementAchievement(string achievementID,int score);

        void submitScore(string leaderboardID,int score);

        /// <summary>
        /// Takes the same request and result codes as ILBListener.OnActivityResult.
        /// </summary>
        void onActivityResult(int requestCode, int resultCode);

        void showTest(string str);
    }
}
