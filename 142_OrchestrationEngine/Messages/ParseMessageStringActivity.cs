#region

using System;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using Microsoft.Practices.Unity;
using static CYRETIX.Common.Guard;
using System.Workflow.ComponentModel;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    public class ParseMessageStringActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty MessageToProcessProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ParseMessageStringActivity>(x => x.MessageToProcess), typeof (string),
                                        typeof (ParseMessageStringActivity));

        public string MessageToProcess
        {
            get { return (string) GetValue(MessageToProcessProperty); }
            set { SetValue(MessageToProcessProperty, value); }
        }

        public ParseMessageStringActivity()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "ParseOriginalUkcinvMessageActivity";
        }

        public IEdiMessage ParsedMessage { get; private set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNullString(MessageToProcess, "MessageToProcess");
            
            var messageService = executionContext.GetService<IMessageService>();
            if (messageService == null)
                throw new InvalidOperationException();

            Logger.Debug(x => x.Message("Invoking IMessageService to parse message content [{0}]", MessageToProcess));
            ParsedMessage = messageService.InflateMessage(MessageToProcess);

            Logger.Debug(
                x =>
                x.Message("Parsed messgage type is [{0}] sub type [{1}]", ParsedMessage.MessageType,
                          ParsedMessage.MessageSubType));

            return ActivityExecutionStatus.Closed;
        }
    }
}
