/*
 * Turns raw message text into an IEdiMessage by passing it to an EdiMessageProvider that is
 * created on each call. The work runs inside an Enterprise Library trace scope, and failures go
 * through an exception-handling policy instead of reaching the caller.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    public class MessageService : IMessageService
    {
        private static readonly ILoggingService Logger =
          new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public IEdiMessage InflateMessage(string messageToInflate)
        {
            // The Tracer writes start and end trace entries for this call under the
            // "TraceListener" category. The scope closes when the using block is disposed, after
            // the return value has been computed.
            using (new Tracer("TraceListener"))
            {


                IEdiMessage message = null;

                try
                {
                    Logger.Trace("Loading message provider");
                    IMessageProvider ediMessageProvider = new EdiMessageProvider();
                    Logger.Trace("Got provider, now creating message");
                    message = ediMessageProvider.CreateMessageFromContent(messageToInflate);

                }
                catch (Exception ex)
                {

                    // The result of HandleException is ignored. Unless the "Log Policy" itself
                    // throws, a failure to create the provider or parse the content is swallowed
                    // and the method returns null.
                    ExceptionPolicy.HandleException(ex, "Log Policy");
                }

                return message;
            }
        }
    }
}
