/*
 * Carries the param string of an ad callback to the handlers of InterstitialAdControl's events.
 */
using System;

namespace SDK.Api
{
    public class AdListenerEventAgr : EventArgs
    {
        public string param;

        public AdListenerEventAgr (string param)
        {
            this.param = param;
        }
    }
}
