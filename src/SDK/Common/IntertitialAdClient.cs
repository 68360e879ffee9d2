using UnityEngine;

namespace SDK.Common
{
    interface IntertitialAdClient
    {
        /// <summary>
        /// This method is call to setup Listener for both android and unity
        /// </summary>
        void setAdListener();

        /// <summary>
        /// This method is to use show Ad when it load completed
        /// </summary>
        /// <param name="param">
        /// Params is your position to show on game
        /// Position is a key to track event
        /// </param>
        bool loadAndShow(string param);

        /// <summary>
        /// This method is to use show Ad when it load completed
        /// </summary>
        /// <param name="param">
        /// Params is your position to show on game
        /// Position is a key to track event
        /// </param>
        bool loadAndShowWithoutActivity(string param);

        /// <summary>
        /// This method is to use load Ad
        /// </summary>
        /// <param name="param">
        /// Params is your position to show on game
        /// Position is a key to track event
        /// </param>
        void loadAd(string param);

        void loadAdWithoutActivity(string param);

        /// <summary>
        /// This method is to show Ad with load state is true
        /// </summary>
        void showAd(string param);

        void showTest(string str);
    }
}
