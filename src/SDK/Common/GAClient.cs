/*
 * Declares tracking calls for app views, screen views and categorized events, plus a package-name
 * query.
 */
using UnityEngine;

namespace SDK.Common
{
    interface GAClient
    {
        void trackAppView();

        void trackScreenView(string screenName);

        void trackEvent(
                string screenName,
                string category,
                string action,
                string label);

        string getPackageName();
    }
}
