/*
 * Translates an EDI message for a gateway: a facade factory supplies a translator matched to the
 * message, which is given the message and then called with the gateway and the extra objects to
 * populate.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages
{
    public class TranslateEdiMessage
    {
        public void TranslateMessage(IEdiMessage ediMessage, string gateWay, params object[] objectsToPopulate)
        {
            Check.ArgumentNotNull(ediMessage, "ediMessage");
            Check.ArgumentNotNull(gateWay, "gateWay");

            var messageFacadeFactory = new MessageFacadeFactory();
            IMessageTranslator messageTranslator = messageFacadeFactory.Get(ediMessage);

            // A missing translator is raised as an argument error named "messageTranslator".
            Check.ArgumentNotNull(messageTranslator, "messageTranslator");

            // The message must be set before Translate is called.
            messageTranslator.Message = ediMessage;
            messageTranslator.Translate(gateWay, objectsToPopulate);
        }
    }
}
