using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Objects
{
    /// <summary>
    /// Holder for a msg and existing logged msg
    /// </summary>
    public class MessageMessageLogHolder
    {
        /// <summary>
        /// the existing msg stored in the db
        /// </summary>
        public BusinessObjectSummary MessageLog { get; private set; }

        /// <summary>
        /// The received message
        /// </summary>
        public IEdiMessage Message { get; private set; }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="message">The incoming message</param>
        /// <param name="messageLog">The existing stored Msg</param>
        public MessageMessageLogHolder(IEdiMessage message, BusinessObjectModel.MessageLog messageLog)
        {
            Check.ArgumentNotNull(message, "message");
            Check.ArgumentNotNull(messageLog, "messageLog");

            Message = message;
            MessageLog = BusinessObjectSummary.Create(messageLog);
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="message">The incoming message</param>
        /// <param name="messageLog">The existing stored Msg</param>
        public MessageMessageLogHolder(IEdiMessage message, BusinessObjectSummary messageLog)
        {
            Check.ArgumentNotNull(message, "message");
            Check.ArgumentNotNull(messageLog, "messageLog");

            Message = message;
            MessageLog = messageLog;
        }


    }
}
