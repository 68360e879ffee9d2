/*
 * Java proxy for the banner listener interface named in Utils. Each callback, including the loaded
 * event, is passed without change to the wrapped IBannerAdListener.
 */
using UnityEngine;

namespace SDK.Android
{
    class BannerAdListener : AndroidJavaProxy
    {
        private SDK.Common.IBannerAdListener listener;

        internal BannerAdListener(SDK.Common.IBannerAdListener listener)
            : base(Utils.UnityBannerAdsListenerClassName)
        {
            this.listener = listener;
        }

        void OnOpendListener()
        {
            this.listener.OnOpendListener();
        }

        void OnFailedListener(string error)
        {
            this.listener.OnFailedListener(error);
        }

        void OnDismissListener()
        {
            this.listener.OnDismissListener();
        }

        void OnLoadedListener()
        {
            this.listener.OnLoadedListener();
        }
    }
}
