/*
 * Stands in as a banner ad client that logs every call; loading, showing, hiding and destroying
 * each report failure at once to the listener given to the constructor, with the message "not
 * Android platform", so no ad is ever shown.
 */
using UnityEngine;

namespace SDK.Common
{
    internal class DummyBannerAdClient : BannerAdClient
    {
        private IBannerAdListener listener;

        public DummyBannerAdClient(IBannerAdListener listener) {
            this.listener = listener;

            Debug.Log("Created DummyBannerAdClient");
        }

        /// <summary>
        /// Takes no argument and changes no state; the listener stays the one passed to the
        /// constructor.
        /// </summary>
        public void setBannerAdListener() {
            Debug.Log("Dummy set banner ads listener");
        }

        public void loadBannerAd(){
            Debug.Log("Dummy loadBannerAd");

            listener.OnFailedListener("not Android platform");
        }

        public void showBannerAd(){
            Debug.Log("Dummy showBannerAd");

            listener.OnFailedListener("not Android platform");
        }

        public void hideBannerAd(){
            Debug.Log("Dummy hideBannerAd");

            listener.OnFailedListener("not Android platform");
        }

        public void destroyBannerAd(){
            Debug.Log("Dummy destroyBannerAd");

            listener.OnFailedListener("not Android platform");
        }

        /// <summary>
        /// Only writes the given string to the log with a prefix.
        /// </summary>
        public void showTest(string str) {
        	Debug.Log("Dummy " + str);
    	}
    }
}
