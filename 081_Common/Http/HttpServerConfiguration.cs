/*
 * Holds the listener endpoints and converts serializable route descriptions into HttpRoute objects
 * once, at construction, keeping path, processor type and HTTP method. Both properties cannot be
 * reassigned from outside afterwards.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Common.Http
{
    public class HttpServerConfiguration : IHttpServerConfiguration
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public HttpServerConfiguration(List<string> endPoints, List<SerializableHttpRoute> routeProcessors)
        {
            // The endpoint list is stored as passed, so a null argument leaves EndPoints null.
            EndPoints = endPoints;
            Routes = new List<HttpRoute>();
            // A null route list yields an empty Routes list rather than null.
            if (routeProcessors != null)
            {
                routeProcessors.ForEach(r =>
                {
                    Routes.Add(new HttpRoute(r.Path, r.RequestProcessorType, r.HttpMethod));
                });
            }
        }
        public List<string> EndPoints { get; private set; }
        public List<HttpRoute> Routes { get; private set; }
    }
}
