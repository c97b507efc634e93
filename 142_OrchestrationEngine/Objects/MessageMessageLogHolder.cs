using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Objects
{
    /// <summary>
    /// A simple class for holding an EDI message and set of message log attributes.
    /// </summary>
    public class MessageMessageLogHolder
    {
        /// <summary>
        /// The message log attributes as a business object summary.
        /// </summary>
        public BusinessObjectSummary MessageLog { get; private set; }

        /// <summary>
        /// The EDI message.
        /// </summary>
        public IEdiMessage Message { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">The EDI message</param>
        /// <param name="messageLog">The message log</param>
        public MessageMessageLogHolder(IEdiMessage message, MessageLog messageLog)
        {
            Check.ArgumentNotNull(message, "message");
            Check.ArgumentNotNull(messageLog, "messageLog");

            Message = message;
            MessageLog = BusinessObjectSummary.Create(messageLog);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">The EDI message</param>
        /// <param name="messageLog">The message log attributes as a business object summary.</param>
        public MessageMessageLogHolder(IEdiMessage message, BusinessObjectSummary messageLog)
        {
            Check.ArgumentNotNull(message, "message");
            Check.ArgumentNotNull(messageLog, "messageLog");

            Message = message;
            MessageLog = messageLog;
        }
    }
}
