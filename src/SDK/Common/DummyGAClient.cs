using UnityEngine;

namespace SDK.Common
{
    internal class DummyGAClient : GAClient
    {
        public DummyGAClient ()
        {
            Debug.Log("Created DummyClient");
        }

        public void trackAppView(){
            Debug.Log("GA track app view");
        }

        public void trackScreenView(string screenName){
            Debug.Log("GA track screen view = " + screenName);
        }

        public void trackEvent(string screenName, string category, string action, string label){
            Debug.Log("GA track event: screenName = " + screenName + ", category = " + category + ", action = " + action + ", label = " + label);
        }

        public string getPackageName() {
        	Debug.Log("get packagename");

        	// Returns an empty string instead of a package name.
        	return "";
    	}
    }
}
