/*
 * Stand-in for App Center Analytics, which is not served here: see AppCenter.
 */
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
            => AppCenter.Send(typeof(Analytics), name, properties);
    }
}
