/*
 * Keeps an EDI message together with its message log so both can be handled as one object. The
 * constructor sets both values, and the private setters mean no code outside this class can
 * reassign them afterwards.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Objects
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;

    public class MessageMessageLogPair
    {
        public MessageMessageLogPair(IEdiMessage ediMessage, MessageLog messageLog)
        {
            // Both arguments are checked before either property is assigned.
            Check.ArgumentNotNull(ediMessage, "ediMessage");
            Check.ArgumentNotNull(messageLog, "messageLog");
            
            EdiMessage = ediMessage;
            MessageLog = messageLog;
        }

        /// <summary>
        /// This property carries the same three logging attributes as EdiMessage.
        /// </summary>
        [EntryLog(Category = LogCategory.Trace)]
        [ExitLog(Category = LogCategory.Trace)]
        [TryCatchLog]
        public MessageLog MessageLog { get; private set; }

        [EntryLog(Category = LogCategory.Trace)]
        [ExitLog(Category = LogCategory.Trace)]
        [TryCatchLog]
        public IEdiMessage EdiMessage { get; private set; }
    }
}
