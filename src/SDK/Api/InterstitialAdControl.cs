/*
 * Gets an interstitial client from SDKClientFactory with itself as listener, and forwards setting
 * the listener, loading and showing to it. The client's opened, failed and dismissed callbacks are
 * raised as the three events, each carrying only the param; the ads type and the error text are
 * dropped.
 */
using System;

using SDK.Common;

namespace SDK.Api
{
    public class InterstitialAdControl : IAdListener
    {
        private IntertitialAdClient client;

        /// <summary>
        /// Starting from an empty delegate lets each event be raised with no subscriber and no null
        /// check.
        /// </summary>
        public event EventHandler<AdListenerEventAgr> AdOpened = delegate {};
        public event EventHandler<AdListenerEventAgr> AdFailed = delegate {};
        public event EventHandler<AdListenerEventAgr> AdDismissed = delegate {};

        public InterstitialAdControl ()
        {
            this.client = SDKClientFactory.GetIAdClient(this);
        }

        void IAdListener.OnOpendListener (string adsType, string param)
        {
            AdOpened (this, new AdListenerEventAgr (param));
        }

        void IAdListener.OnFailedListener (string adsType, string param, string error)
        {
            AdFailed (this, new AdListenerEventAgr (param));
        }

        void IAdListener.OnDismissListener (string adsType, string param)
        {
            AdDismissed (this, new AdListenerEventAgr (param));
        }

        public void setAdListener() {
            client.setAdListener();
        }

        public void loadAd(string param) {
            client.loadAd(param);
        }

        public void showAd(string param) {
            client.showAd(param);
        }
    }
}
