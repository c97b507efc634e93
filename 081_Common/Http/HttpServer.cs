/*
 * Serves HTTP on the configured endpoint prefixes with an HttpListener and hands each request to a
 * request processor chosen for that request. Start opens the listener and queues a loop that keeps
 * one accept pending at a time. Each accepted context goes to ListenerCallback, which queues
 * ProcessRequestAsync as a separate work item, so a slow processor does not hold up the next
 * accept. ProcessRequestAsync reads the request into a WebRequestInfo, asks the factory for a
 * processor and lets it write the response; a failure to read or process becomes a plain-text 500,
 * and an unmatched request becomes a 400. Stop stops the listener and clears the shared
 * m_HttpListener field, which ends the loop.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;

namespace CYRETIX.Sequoia.Common.Http
{
    public class HttpServer :
        IHttpServer
    {
        /// <summary>
        /// One logger shared by all instances, named after HttpServer through reflection on the
        /// running method's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IRequestProcessorFactory m_RequestProcessorFactory;
        private readonly IHttpServerConfiguration m_HttpServerConfiguration;
        /// <summary>
        /// Start sets this field and Stop clears it. The accept loop reads it on each pass, so
        /// clearing it is what ends that loop.
        /// </summary>
        private HttpListener m_HttpListener;

        public HttpServer(IHttpServerConfigurationReader httpServerConfigurationReader,
            IRequestProcessorFactory requestProcessorFactory)
        {
            m_RequestProcessorFactory = requestProcessorFactory;
            // The reader's Configuration is fetched once here and kept. Start and every request
            // use this object, and it is also passed to the request processor factory.
            m_HttpServerConfiguration = httpServerConfigurationReader.Configuration;
        }

        public void Start()
        {
            try
            {
                Logger.Debug(_ => _.Message("Starting Http Server"));
                m_HttpServerConfiguration.EndPoints.ForEach(endPoint => Logger.Debug(_ => _.Message("Listening on endpoint:[{0}]", endPoint)));
                m_HttpListener = new HttpListener();
                m_HttpServerConfiguration.EndPoints.ForEach(m_HttpListener.Prefixes.Add);
                m_HttpListener.Start();
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while starting Http Server").Exception(exception));
                throw;
            }

            // The loop runs as a queued work item so Start can return while requests keep being
            // accepted. It ends once Stop has cleared the field or the listener is no longer
            // listening.
            new ThreadPoolWrapper().QueueUserWorkItem(o =>
            {
                while (m_HttpListener != null && m_HttpListener.IsListening)
                {
                    ProcessRequest();
                }
            });
            Logger.Debug(_ => _.Message("Http Server has been started"));
        }

        private void ProcessRequest()
        {
            Logger.Debug(_ => _.Message("Waiting for a request..."));
            // Waiting on the handle blocks until this accept completes, so only one
            // BeginGetContext is outstanding at a time. The callback then moves the work
            // elsewhere, and the loop starts the next accept.
            m_HttpListener.BeginGetContext(ListenerCallback, m_HttpListener).AsyncWaitHandle.WaitOne();
        }

        private void ListenerCallback(IAsyncResult result)
        {
            // Request processor execution peforms heavy work such as reading file content and verification of data, so it is appropiate to parallelize its execution using ThreadPool
            new ThreadPoolWrapper().QueueUserWorkItem(o => ProcessRequestAsync(result));
        }

        private void ProcessRequestAsync(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                // The listener arrives as AsyncState, passed in from BeginGetContext. If ending
                // the accept fails there is no context to answer, so the error is only logged.
                context = ((HttpListener)result.AsyncState).EndGetContext(result);
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while accepting a request").Exception(exception));
                return;
            }

            WebRequestInfo webRequestInfo;
            try
            {
                webRequestInfo = GetWebRequest(context.Request);
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while reading incoming request").Exception(exception));
                SendUnexpectedExceptionResponse(context.Response);
                return;
            }

            Logger.Debug(_ => _.Message("Received a new request:[{0}]", webRequestInfo.ToString()));

            Logger.Debug(_ => _.Message("Selecting a request processor"));

            var requestProcessor = m_RequestProcessorFactory.GetRequestProcessor(webRequestInfo, m_HttpServerConfiguration);
            if (requestProcessor == null)
            {
                new HttpResponseBuilder(context.Response)
                    .SetStatusCode(HttpStatusCode.BadRequest)
                    .SetBody(string.Format("{0} is not supported", webRequestInfo.Url))
                    .SetContentType("text/plain")
                    .Send();
                return;
            }

            try
            {
                requestProcessor.SendResponse(webRequestInfo, context.Response);
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("An unexpected error ocurred while processing request").Exception(exception));
                SendUnexpectedExceptionResponse(context.Response);
            }
        }

        private void SendUnexpectedExceptionResponse(HttpListenerResponse response)
        {
            // Last chance. Try to send some useful info to the client that is communicating with this host in case that an exception ocurred while Error(HTTP 500) response was sent
            // If there was an error while sending message, we expect client error handling to be capable of proper management and not breaking out
            try
            {
                new HttpResponseBuilder(response)
                    .SetContentType("text/plain")
                    .SetStatusCode(HttpStatusCode.InternalServerError)
                    .SetBody("An unexpected error ocurred while processing the request. View the logs for error details.")
                    .Send();
            }
            catch (Exception)
            {
            }
        }

        private WebRequestInfo GetWebRequest(HttpListenerRequest request)
        {
            Logger.Debug(_ => _.Message("Reading incoming request..."));
            var webRequestInfo = new WebRequestInfo {HttpMethod = request.HttpMethod, Url = request.Url};

            if (!request.HasEntityBody)
            {
                return webRequestInfo;
            }

            // The body is decoded with the encoding the request declares and stored as a string.
            var encoding = request.ContentEncoding;

            using (var inputStream = request.InputStream)
            {
                using (var reader = new StreamReader(inputStream, encoding))
                {
                    if (request.ContentType != null)
                    {
                        webRequestInfo.ContentType = request.ContentType;
                    }

                    webRequestInfo.ContentLength = request.ContentLength64;
                    webRequestInfo.Body = reader.ReadToEnd();
                }
            }

            return webRequestInfo;
        }

        public void Stop()
        {
            try
            {
                Logger.Debug(_ => _.Message("Stopping Http Server"));

                // If Start has not run, or Stop already ran, m_HttpListener is null here; the
                // resulting exception is logged and rethrown.
                m_HttpListener.Stop();
                m_HttpListener = null;

                Logger.Debug(_ => _.Message("Stopped Http Server"));
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while stoppping Http Server").Exception(exception));
                throw;
            }
        }
    }
}
