/*
 * Acts as a Java proxy for the interface named by Utils.UnityAdsListenerClassName and passes each
 * interstitial callback, with its ad type, param and error strings, unchanged to the wrapped
 * IAdListener.
 */
using UnityEngine;

namespace SDK.Android
{
    class AdListener : AndroidJavaProxy
    {
        private SDK.Common.IAdListener listener;

        internal AdListener(SDK.Common.IAdListener listener)
            : base(Utils.UnityAdsListenerClassName)
        {
            this.listener = listener;
        }

        /// <summary>
        /// These names must match the Java interface methods exactly, because AndroidJavaProxy
        /// dispatches incoming calls by method name.
        /// </summary>
        void OnOpendListener(string adsType, string param)
        {
            this.listener.OnOpendListener(adsType, param);
        }

        void OnFailedListener(string adsType, string param, string error)
        {
            this.listener.OnFailedListener(adsType, param, error);
        }

        void OnDismissListener(string adsType, string param)
        {
            this.listener.OnDismissListener(adsType, param);
        }
    }
}
