/*
 * Gets a banner client from SDKClientFactory, passing itself as that client's listener. It
 * forwards setting the listener and loading a banner straight to the client.
 */
using SDK.Common;

namespace SDK.Api
{
    public class BannerAdControl : IBannerAdListener
    {
        private BannerAdClient client;

        public BannerAdControl ()
        {
            this.client = SDKClientFactory.GetIBannerAdClient(this);
        }

        void IBannerAdListener.OnOpendListener () {}

        void IBannerAdListener.OnFailedListener (string error) {}

        void IBannerAdListener.OnDismissListener () {}

        void IBannerAdListener.OnLoadedListener () {}

        public void setBannerAdListener() {
            client.setBannerAdListener();
        }

        public void loadBannerAd() {
            client.loadBannerAd();
        }
    }
}
