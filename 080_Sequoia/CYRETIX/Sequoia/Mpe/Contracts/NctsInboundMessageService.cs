// Written for the build: the NCTS message service of CYRETIX.Sequoia.Mpe.Contracts, which no file of the first commit declares
// or implements. The Helios inbound service (243) hands it each NCTS message that arrives from Helios (the reply to a request
// and the "NCTS message sent/not sent" notification); as CtcInboundMessageService does with a reply, it passes the message
// to the NCTS response handler registered under the message's action (HeliosSendDeclarationRequestResponseHandler and the rest).
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.Mpe.Ncts.Factories;

namespace CYRETIX.Sequoia.Mpe.Contracts
{
    /// <summary>Handles an NCTS message that arrives from Helios.</summary>
    public interface INctsInboundMessageService
    {
        void ProcessInboundMessage(HeliosMessagePayload messagePayload);
    }
}

namespace CYRETIX.Sequoia.Mpe.Ncts
{
    public class NctsInboundMessageService : INctsInboundMessageService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IHeliosRequestResponseFactory m_HeliosRequestResponseFactory;

        public NctsInboundMessageService(IHeliosRequestResponseFactory heliosRequestResponseFactory)
        {
            m_HeliosRequestResponseFactory = heliosRequestResponseFactory;
        }

        public void ProcessInboundMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Passing NCTS message with action: [{0}] and communication type: [{1}] to its response handler", messagePayload.MessageAction, messagePayload.CommunicationType));
            m_HeliosRequestResponseFactory.GetResponseHandler(messagePayload.MessageAction).HandleMessage(messagePayload);
        }
    }
}
