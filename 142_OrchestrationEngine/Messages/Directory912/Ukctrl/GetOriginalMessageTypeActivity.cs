namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl
{
    using System;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using BusinessObjectModel;
    using BusinessObjectModel.Factory;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Common.Threading;
    using EdiMessages;
    using FensaFen.Persistence;

    /// <summary>
    /// Activity used to get the message type of the message that the received message acknowledges.
    /// </summary>
    [ActivityValidator(typeof(GetOriginalMessageTypeActivityValidator))]
    public class GetOriginalMessageTypeActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Identifies the <see cref="ReceivedMessage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ReceivedMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetOriginalMessageTypeActivity>(x => x.ReceivedMessage),
                typeof(IEdiMessage), typeof(GetOriginalMessageTypeActivity));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string originalMessageType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string originalMessage;

        /// <summary>
        /// The received message.
        /// </summary>
        public IEdiMessage ReceivedMessage
        {
            get { return ((IEdiMessage)(base.GetValue(ReceivedMessageProperty))); }
            set { base.SetValue(ReceivedMessageProperty, value); }
        }

        /// <summary>
        /// The original message type
        /// </summary>
        public string OriginalMessageType
        {
            get { return (originalMessageType); }
            private set { originalMessageType = value; }
        }

        /// <summary>
        /// The original message 
        /// </summary>
        public string OriginalMessage
        {
            get { return (originalMessage); }
            private set { originalMessage = value; }
        }

        class GetOriginalMessageTypeActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetOriginalMessageTypeActivity activity = obj as GetOriginalMessageTypeActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                      string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                      typeof(GetOriginalMessageTypeActivity)));
                ValidationErrorCollection validationErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckReceivedMessage(activity, validationErrors);
                }
                return (validationErrors);
            }
            static void CheckReceivedMessage(GetOriginalMessageTypeActivity activity, ValidationErrorCollection errors)
            {
                if ((activity.ReceivedMessage == null) && (activity.GetBinding(ReceivedMessageProperty) == null))
                {
                    string name = activity.GetMemberName(x => x.ReceivedMessage);
                    ValidationError error = new ValidationError(string.Format
                      (WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                    errors.Add(error);
                }
            }
        }

        /// <summary>
        /// default constructor.
        /// </summary>
        public GetOriginalMessageTypeActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Execute the activity.
        /// </summary>
        /// <param name="executionContext">Indicates the workflow execution context.</param>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(ReceivedMessage, this.GetMemberName(x => x.ReceivedMessage));
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var queryMessageLogCounter = 0;
            MessageLog messageLog;

            while (true)
            {
                try
                {
                    Logger.Info(x => x.Message("Querying Message Log for original message id {0}", this.ReceivedMessage.OriginalMessageIdentifier));
                    messageLog = persistenceManager.GetEntity<MessageLog>(RdbQueryLibrary.GetOriginalMessageLog(this.ReceivedMessage.OriginalMessageIdentifier));
                    break;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && queryMessageLogCounter < 4)
                    {
                        queryMessageLogCounter++;
                        Logger.Warn(x => x.Message("Retrying query after deadlock encountered. Attempt: {0}", queryMessageLogCounter));
                        var sleep = new ThreadWrapper();
                        sleep.Sleep(500);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Exception occured while querying").Exception(ex));
                        throw;
                    }

                }
            }

            if (messageLog.IsBusinessObjectNull()) return ActivityExecutionStatus.Closed;

            OriginalMessage = messageLog.Message;
            IEdiCharacterSet characterSet = GetEdiCharacterSet(messageLog.Message);
            if (messageLog.Message.Contains(@"BGM" + characterSet.IS3 + "EAC") || messageLog.Message.Contains(@"BGM" + characterSet.IS3 + "CST"))
            {
                OriginalMessageType = GetAssociationMessageType(messageLog.Message, characterSet);
                return ActivityExecutionStatus.Closed;
            }
            else if (messageLog.Message.Contains(@"BGM" + characterSet.IS3 + "EAL") || messageLog.Message.Contains(@"BGM" + characterSet.IS3 + "EDL"))
            {
                OriginalMessageType = GetMovementMessageType(messageLog.Message, characterSet);
                return ActivityExecutionStatus.Closed;
            }
            else if (CheckRemovalMessage(messageLog.Message, characterSet))
            {
                return ActivityExecutionStatus.Closed;
            }
            else
            {
                return ActivityExecutionStatus.Closed;
            }
        }

        private static IEdiCharacterSet GetEdiCharacterSet(string originalMessage)
        {
            var characterSet = (IEdiCharacterSet)new EdiCharacterSetA();
            if (!characterSet.IsUsedInMessage(originalMessage))
            {
                characterSet = new EdiCharacterSetB();
                if (!characterSet.IsUsedInMessage(originalMessage))
                {
                    characterSet = new EdiCharacterSetC();
                    if (!characterSet.IsUsedInMessage(originalMessage))
                    {
                        characterSet = new EdiCharacterSetUtic();
                    }
                }
            }
            return characterSet;
        }

        private bool CheckRemovalMessage(string message, IEdiCharacterSet characterSet)
        {
            if (message.Contains(@"BGM" + characterSet.IS3 + "IAR"))
                OriginalMessageType = "cusdeciar";
            else if (message.Contains(@"BGM" + characterSet.IS3 + "TSR"))
                OriginalMessageType = "cusdectsr";
            else if (message.Contains(@"BGM" + characterSet.IS3 + "ISR"))
                OriginalMessageType = "cusdecisr";
            return !string.IsNullOrEmpty(OriginalMessageType);
        }

        private string GetAssociationMessageType(string originalMessage, IEdiCharacterSet characterSet)
        {
            //Checking the original message type, the original message will either be a movement or association instruction
            if (originalMessage.Contains(@"RFF" + characterSet.IS3 + "UCN"))
            {
                return originalMessage.Contains(@"RFF" + characterSet.IS3 + "ABO") ? "ukcinveaca" : "ukcinvcst";
            }
            else
            {
                return "ukcinveacd";
            }
        }

        private string GetMovementMessageType(string originalMessage, IEdiCharacterSet characterSet)
        {
            if (originalMessage.Contains(@"BGM" + characterSet.IS3 + "EAL")) return "ukcinveal";
            if (originalMessage.Contains(@"BGM" + characterSet.IS3 + "EDL"))
            {
                return originalMessage.Contains(@"TDT" + characterSet.IS3) ? "ukcinvedld" : "ukcinvedlw";
            }
            return string.Empty;
        }

        /// <summary>
        /// workflow initialization.
        /// </summary>
        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetOriginalMessageTypeActivity";
        }
    }
}
