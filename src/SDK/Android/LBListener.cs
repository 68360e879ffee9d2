/*
 * Java proxy that forwards OnActivityResult codes unchanged to the wrapped ILBListener, matched by
 * method name.
 */
using UnityEngine;

namespace SDK.Android
{
    class LBListener : AndroidJavaProxy
    {
        private SDK.Common.ILBListener listener;

        internal LBListener(SDK.Common.ILBListener listener)
            : base(Utils.UnityLBListenerClassName) {
            this.listener = listener;
        }

        void OnActivityResult(int requestCode, int resultCode) {
            this.listener.OnActivityResult(requestCode, resultCode);
        }
    }
}
