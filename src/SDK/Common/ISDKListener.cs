using UnityEngine;

namespace SDK.Common
{
    /// <summary>
    /// Interface SDK listener
    /// Method OnFinished and OnError will be called depended by result when actions is succeeded or error
    /// </summary>
    interface ISDKListener
    {
        void OnFinishedListener();

        void OnFinishedExcuteListener();

        void OnErrorListener();

        void OnResume();
    }
}
