/*
 * Gives the Tapjoy runtime callbacks an empty string as the Fyber user ID.
 */
using UnityEngine;


namespace TapjoyUnity
{
    public class TapjoyCallbacksSample : TapjoyRuntimeCallbacks
    {
        public override string GetFyberUserId()
        {
            return string.Empty;
        }
    }
}
