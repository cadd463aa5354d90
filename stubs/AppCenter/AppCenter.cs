/*
 * Stand-in for the Microsoft App Center SDK, which is not served here: Start records which
 * services were started, and a started service writes what it sends to standard output instead of
 * sending it to App Center.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly HashSet<Type> startedServices = new HashSet<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            lock (startedServices)
                startedServices.UnionWith(services);
        }

        internal static void Send(Type service, string line, IDictionary<string, string> properties)
        {
            lock (startedServices)
                if (!startedServices.Contains(service))
                    return;

            var pairs = (properties ?? new Dictionary<string, string>()).Select(pair => $" {pair.Key}={pair.Value}");
            Console.WriteLine($"{service.Name}: {line}{string.Concat(pairs)}");
        }
    }
}
