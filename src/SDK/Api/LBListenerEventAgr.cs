/*
 * Event data with no fields of its own beyond what EventArgs gives.
 */
using System;

namespace SDK.Api
{
    public class LBListenerEventAgr : EventArgs
    {
    }
}
