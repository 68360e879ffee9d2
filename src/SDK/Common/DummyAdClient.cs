using UnityEngine;

namespace SDK.Common
{
    internal class DummyAdClient : IntertitialAdClient
    {
        private IAdListener listener;
        
        public DummyAdClient(IAdListener listener) {
            this.listener = listener;
            
            Debug.Log("Created DummyAdClient");
        }
        
		public void setAdListener() {
            Debug.Log("Dummy set ads listener");
        }

        public bool loadAndShow(string param) {
            Debug.Log ("Dummy load and show with activity, param = " + param);

            // The failure callback runs synchronously, before the method returns.
            listener.OnFailedListener("", param, "not Android platform");

            // Returns true even though it has just reported a failure.
            return true;
        }

        public bool loadAndShowWithoutActivity(string param) {
            Debug.Log ("Dummy load and show without activity, param = " + param);

            listener.OnFailedListener("", param, "not Android platform");

            return true;
        }

        /// <summary>
        /// Load calls only log and never call the listener.
        /// </summary>
        public void loadAd(string param){
            Debug.Log ("Dummy load ad with activity, param = " + param);
        }

        public void loadAdWithoutActivity (string param){
            Debug.Log ("Dummy load ad without activity, param = " + param);
        }

        public void showAd(string param){
            Debug.Log ("Dummy show ad with activity, param = " + param);

            listener.OnFailedListener("", param, "not Android platform");
        }

        public void showTest(string str) {
        	Debug.Log("Dummy " + str);
    	}
    }
}
