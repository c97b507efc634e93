/*
 * Wraps an HttpListenerResponse in a fluent builder where each setter returns the builder for
 * chaining and Send finishes the response. SetBody writes to the output stream at once, and
 * HttpListener sends the headers on the first write. So the status code and content type must be
 * set before the body.
 */
namespace CYRETIX.Sequoia.Common.Http
{
    #region Using Directives

    using System.Net;

    #endregion

    public class HttpResponseBuilder
    {
        #region Static

        #region Nested Types

        public static class HttpResponseContentTypes
        {
            public const string Json = "application/json";
            public const string Html = "text/html";
            public const string Text = "text/plain";
        }

        #endregion

        #endregion

        #region Members

        private readonly HttpListenerResponse m_Response;

        #endregion

        #region Construction

        public HttpResponseBuilder(HttpListenerResponse response)
        {
            m_Response = response;
        }

        #endregion

        #region Public Methods

        public HttpResponseBuilder SetStatusCode(HttpStatusCode statusCode)
        {
            m_Response.StatusCode = (int)statusCode;
            // The description is the enum name, so NotFound gives "NotFound" rather than "Not
            // Found".
            m_Response.StatusDescription = statusCode.ToString();

            return this;
        }

        public HttpResponseBuilder SetBody(string message)
        {
            // ContentLength64 is the UTF-8 byte count, not the character count: "é" is one
            // character but two bytes.
            var buffer = System.Text.Encoding.UTF8.GetBytes(message);

            m_Response.ContentLength64 = buffer.Length;
            m_Response.OutputStream.Write(buffer, 0, buffer.Length);

            return this;
        }

        public HttpResponseBuilder SetContentType(string contentType)
        {
            m_Response.ContentType = contentType;
            return this;
        }

        /// <summary>
        /// Closes the stream and then the response, and the builder must not be used after this.
        /// </summary>
        public void Send()
        {
            m_Response.OutputStream.Close();
            m_Response.Close();
        }

        #endregion
    }
}
