/*
 * Declares banner callbacks for open, failure, dismiss and load, without ad-type arguments.
 */
using UnityEngine;

namespace SDK.Common
{
    interface IBannerAdListener
    {
        void OnOpendListener();

        void OnFailedListener(string error);

        void OnDismissListener();

        void OnLoadedListener();
    }
}
