/*
 * Stand-in for App Center Crashes, which is not served here: see AppCenter.
 */
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
            => AppCenter.Send(typeof(Crashes), $"{exception.GetType().Name}: {exception.Message}", properties);
    }
}
