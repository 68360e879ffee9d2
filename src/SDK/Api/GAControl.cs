/*
 * Holds a client from SDKClientFactory and passes tracking of events and app views, and reading
 * the package name, straight to it.
 */
using SDK.Common;

namespace SDK.Api
{
    public class GAControl
    {
        private GAClient client;

        public GAControl ()
        {
            this.client = SDKClientFactory.GetIGAClient();
        }

        public void trackEvent(string screenName, string category, string action, string label) {
            client.trackEvent(screenName, category, action, label);
        }

        public void trackAppView() {
            client.trackAppView();
        }

        public string getPackageName() {
            return client.getPackageName();
        }
    }
}
