using UnityEngine;

namespace SDK.Common
{
    interface SDKClient
    {

        // <summary>
        // Start SDK with config in Manifest
        // METHOD are following order :
        // 1/. OnFinishedListener
        // 2/. OnFinish
        // when init success.
        // else the OnError is Called
        // </summary>
        void startSDK();

        // <summary>
        // Show Dialog Confirm exit
        // </summary>
        void exitApp();

        // <summary>
        // Test
        // </summary>
        void showTest(string str);

        void onResumeDA();
    }
}
