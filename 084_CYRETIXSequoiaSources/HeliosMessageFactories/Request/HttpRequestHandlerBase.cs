/*
 * Provides a shared helper that logs a failed HTTP response for handlers that derive from this
 * class.
 */
using CYRETIX.Common.Logging;
using System.Net;
using System.Net.Http;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class HttpRequestHandlerBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected void HandleHttpResponseMessageError(HttpResponseMessage response, string constructedPayload, string responseContent)
        {
            // A 404 gets a fixed message; any other status is logged together with the payload
            // description, the numeric status code and the response body.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                Logger.Error(x => x.Message("Response status was 404: Not Found."));
            }
            else
            {
                Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}", constructedPayload, (int)response.StatusCode, responseContent));
            }
        }
    }
}
