/*
 * Settable snapshot of an HTTP request: body, content length and type, method, URL and an
 * operation name.
 */
namespace CYRETIX.Sequoia.Common.Http {
    using System;

    public interface IWebRequestInfo {
        string Body { get; set; }
        long ContentLength { get; set; }
        string ContentType { get; set; }
        string HttpMethod { get; set; }
        Uri Url { get; set; }
        string OperationName { get; set; }
    }
}
