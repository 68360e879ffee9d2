/*
 * Stands in as an SDK client that only logs each call and ignores the listener it is given;
 * exitApp also quits the application.
 */
using UnityEngine;

namespace SDK.Common
{
    internal class DummyClient : SDKClient
    {
        public DummyClient(ISDKListener listener) {
            Debug.Log("Created DummyClient");
        }
        
        public void startSDK(){
            Debug.Log("Dummy start SDK");
        }

        public void exitApp() {
            Debug.Log("Dummy exit App");

            // Unity ignores this call in the editor.
            Application.Quit();
        }

        public void onResumeDA() {
            Debug.Log("Dummy onResumeDA");
        }

        public void showTest(string str) {
            Debug.Log("Dummy " + str);
        }
    }
}
