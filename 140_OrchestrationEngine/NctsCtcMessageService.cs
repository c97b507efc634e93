/*
 * Inflates raw message text into an IEdiMessage through an NctsCtcMessageProvider created on each
 * call. Progress is logged at debug level, and any failure is logged as an error and then rethrown
 * to the caller.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    public class NctsCtcMessageService : INctsCtcMessageService
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public IEdiMessage InflateMessage(string messageToInflate)
        {

            try
            {
                Logger.Debug("Loading message provider");
                INctsCtcMessageProvider ediMessageProvider = new NctsCtcMessageProvider();
                Logger.Debug("Got provider, now creating message");
                IEdiMessage message = ediMessageProvider.CreateMessageFromContent(messageToInflate);
                return message;

                
            }
            catch (Exception ex)
            {

                Logger.Error(x => x.Message("An unexpected error occured whilst trying toinflate message").Exception(ex));
                // The bare throw keeps the original exception and its stack trace, so callers see
                // the provider's own failure and never receive a null message.
                throw;
            }
        }
    }
}
