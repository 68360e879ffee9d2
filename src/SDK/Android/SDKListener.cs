/*
 * Java proxy that relays the four SDK lifecycle callbacks by name to the wrapped ISDKListener,
 * one-to-one and without any arguments.
 */
using UnityEngine;

namespace SDK.Android
{
    class SDKListener : AndroidJavaProxy
    {
        private SDK.Common.ISDKListener listener;
        
        internal SDKListener(SDK.Common.ISDKListener listener)
            : base(Utils.UnitySDKListenerClassName)
        {
            this.listener = listener;
        }

        void OnFinishedListener() {
            this.listener.OnFinishedListener();
        }

        void OnFinishedExcuteListener () {
            this.listener.OnFinishedExcuteListener();
        }

        void OnErrorListener() {
            this.listener.OnErrorListener();
        }

        void OnResume() {
            this.listener.OnResume();
        }
    }
}
