/*
 * Exposes three endpoint names as static properties. Each access reads the current
 * Settings.Default value, so the endpoints come from configuration rather than from compiled
 * constants.
 */
using CYRETIX.Sequoia.Mpe.Common.Properties;

namespace CYRETIX.Sequoia.Mpe.Common.Constants
{
    public static class EndpointNames
    {
        public static string QuanebexServiceEndpoint { get { return Settings.Default.QuanebexServiceEndpoint; } }
        public static string MessageLogEndpoint { get { return Settings.Default.MessageLogEndpoint; } }
        public static string UserServiceEndpoint { get { return Settings.Default.UserServiceEndpoint; } }
    }
}
