/*
 * Contract for handling one web request by writing to an HttpListenerResponse, with a settable
 * list of string parameters.
 */
namespace CYRETIX.Sequoia.Common.Http {
    using System.Collections.Generic;
    using System.Net;

    public interface IRequestProcessor {
        List<string> Parameters { get; set; }
        void SendResponse(WebRequestInfo webRequestInfo, HttpListenerResponse response);
    }
}
