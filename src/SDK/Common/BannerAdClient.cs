/*
 * Declares the operations a banner ad client implements, from listener setup through destruction.
 */
using UnityEngine;

namespace SDK.Common
{
    interface BannerAdClient
    {
        void setBannerAdListener();
        void loadBannerAd();
        void showBannerAd();
        void hideBannerAd();
        void destroyBannerAd();
        void showTest(string str);
    }
}
