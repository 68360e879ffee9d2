/*
 * Declares a single callback receiving an activity result's request and result codes.
 */
using UnityEngine;

namespace SDK.Common
{

    interface ILBListener
    {
        void OnActivityResult(int requestCode, int resultCode);
    }
}
