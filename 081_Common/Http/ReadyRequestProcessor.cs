/*
 * Answers a request with status 200 and a fixed JSON welcome message, whatever the request or
 * Parameters hold. WelcomeMessage supplies the body, which Newtonsoft.Json serializes as an object
 * with a single Message field.
 */
using System.Collections.Generic;
using System.Net;
using CYRETIX.Common.Logging;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Common.Http
{
    public class ReadyRequestProcessor : IRequestProcessor
    {
        public List<string> Parameters { get; set; }
        public void SendResponse(WebRequestInfo webRequestInfo, HttpListenerResponse response)
        {
            new HttpResponseBuilder(response)
                .SetStatusCode(HttpStatusCode.OK)
                .SetContentType("application/json")
                .SetBody(JsonConvert.SerializeObject(WelcomeMessage.Default))
                .Send();
        }
    }

    internal class WelcomeMessage
    {
        public string Message { get; set; }
        /// <summary>
        /// Each access builds a new instance, so no caller can alter a shared default.
        /// </summary>
        public static WelcomeMessage Default
        {
            get
            {
                return new WelcomeMessage { Message = "Welcome to the Sequoia Client Interoperability REST Service" };
            }
        }
    }
}
