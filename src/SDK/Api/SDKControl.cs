using System;

using SDK.Common;

namespace SDK.Api
{
    /// <summary>
    /// Public front end that gets an SDKClient from the factory with itself as the listener,
    /// forwards its own calls to that client, and re-raises the client's callbacks as C# events.
    /// </summary>
    public class SDKControl : ISDKListener
    {
        private SDKClient client;

        /// <summary>
        /// Each event starts with an empty delegate, so raising it never throws for lack of
        /// subscribers and needs no null check.
        /// </summary>
        public event EventHandler<EventArgs> SDKFinishedListener = delegate {};
        public event EventHandler<EventArgs> SDKFinishedExcuteListener = delegate {};
        public event EventHandler<EventArgs> SDKErrorListener = delegate {};
        public event EventHandler<EventArgs> SDKOnResume = delegate {};

        public SDKControl ()
        {
            // The platform client is chosen once, here: the Android client under UNITY_ANDROID,
            // otherwise DummyClient.
            this.client = SDKClientFactory.GetISDKClient(this);
        }

        /// <summary>
        /// The listener methods are explicit interface members, so callers cannot invoke them on an
        /// SDKControl reference.
        /// </summary>
        void ISDKListener.OnFinishedListener ()
        {
            SDKFinishedListener (this, EventArgs.Empty);
        }

        void ISDKListener.OnFinishedExcuteListener ()
        {
            SDKFinishedExcuteListener (this, EventArgs.Empty);
        }

        void ISDKListener.OnErrorListener ()
        {
            SDKErrorListener (this, EventArgs.Empty);
        }

        void ISDKListener.OnResume ()
        {
            SDKOnResume (this, EventArgs.Empty);
        }

        public void startSDK() {
            client.startSDK();
        }

        public void exitApp() {
            client.exitApp();
        }

        public void onResumeDA() {
            client.onResumeDA();
        }

        public void showTest(string str) {
        	client.showTest(str);
    	}
    }
}
