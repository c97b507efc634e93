/*
 * Pairs a received EDI message with the identifier of the message log entry created for it, as a
 * serializable value that can only be built through Create.
 */
using System;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup.CcsukGateway
{
    [Serializable]
    public class ReceivedMessageWrapper 
    {
        /// <summary>
        /// Private so that callers have to go through Create and its argument checks.
        /// </summary>
        private ReceivedMessageWrapper()
        {
        }

        public Guid CreatedMessageLogId { get; private set; }

        public IEdiMessage ReceivedMessage { get; private set; }

        /// <summary>
        /// Both arguments pass through the guard checks before the object is built, and the setters
        /// are private, so the pair cannot change afterwards.
        /// </summary>
        public static ReceivedMessageWrapper Create(IEdiMessage receivedMessage, Guid messageLogId)
        {
            Check.ArgumentNotNull(receivedMessage, "receivedMessage");
            Check.ArgumentNotEmptyGuid(messageLogId, "messageLogId");

            var wrapper = new ReceivedMessageWrapper
                              {
                                  CreatedMessageLogId = messageLogId,
                                  ReceivedMessage = receivedMessage
                              };

            return wrapper;
        }
    }
}
