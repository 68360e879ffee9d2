/*
 * Declares open, failure and dismiss callbacks, each taking an ad type and parameter.
 */
using UnityEngine;

namespace SDK.Common
{
    interface IAdListener
    {
        void OnOpendListener(string adsType, string param);

        void OnFailedListener(string adsType, string param, string error);

        void OnDismissListener(string adsType, string param);
    }
}
