namespace CYRETIX.Sequoia.Common.Http {
    using System;

    /// <summary>An incoming request of the <see cref="HttpServer"/>, as read from the listener.</summary>
    public class WebRequestInfo : IWebRequestInfo {
        public string Body { get; set; }
        public long ContentLength { get; set; }
        public string ContentType { get; set; }
        public string HttpMethod { get; set; }
        public Uri Url { get; set; }
        public string OperationName { get; set; }

        public override string ToString() {
            return string.Format("{0} {1} ({2}, {3} bytes)", HttpMethod, Url, ContentType, ContentLength);
        }
    }
}
