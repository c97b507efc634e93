using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common.Resources;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl
{
    [ActivityValidator(typeof(GenerateAssociationEventContentActivityValidator))]
    public class GenerateAssociationEventContentActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static readonly DependencyProperty MessageToProcessProperty = DependencyProperty.Register(Utilities.GetMemberName<GenerateAssociationEventContentActivity>(x => x.MessageToProcess), typeof(IEdiMessage), typeof(GenerateAssociationEventContentActivity));
        public IEdiMessage MessageToProcess
        {
            get{return (IEdiMessage)GetValue(MessageToProcessProperty);}
            set{SetValue(MessageToProcessProperty, value);}
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object bha;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string bhb;
        public object PayloadToPublish
        {
            get
            {
                return this.bha;
            }
            private set
            {
                this.bha = value;
            }
        }
        public string EventName
        {
            get
            {
                return this.bhb;
            }
            private set
            {
                this.bhb = value;
            }
        }
        public GenerateAssociationEventContentActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
        	Guard.Check.CorrectMessageType<UkctrlMessage>(MessageToProcess);
        	var msg = MessageToProcess as UkctrlMessage;
            var originalMessageId = msg.OriginalMessageIdentifier;
            var originalMessage = FindMessageForId(originalMessageId);
        	if (originalMessage == null) return ActivityExecutionStatus.Closed;
        	var payloadGenerator = new GenerateAssociationEventNotifcationPayload();

            var payloadToPublish = payloadGenerator.GenerateEventPayload(originalMessage, msg); 

            if (payloadToPublish == null)
            {
                Logger.Debug(x => x.Message("Event payload not generated"));
                return ActivityExecutionStatus.Closed;
            }
            if (payloadToPublish is MucrClosureNotificationEvent)
            {
                this.EventName = "mucrClosure";
                Logger.Trace(x => x.Message("Event payload will be serialized MucrClosureNotificationEvent"));
            }
            if (payloadToPublish is AssociationNotificationEvent)
            {
                this.EventName = "associationResponse";
                Logger.Trace(x => x.Message("Event payload will be serialized AssociationNotificationEvent"));
            }
            Logger.Debug(x => x.Message("Event to publish is [{0}]", this.EventName));
            PayloadToPublish = payloadToPublish.SerializeObjectToXml();
            return ActivityExecutionStatus.Closed;
        }

        private IEdiMessage FindMessageForId(string originalMessageId)
        {
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();
            Logger.Debug(x => x.Message("Looking for original message with MessageId {0}", originalMessageId));
            var original = pm.GetEntity<MessageLog>(RdbQueryLibrary.GetOriginalMessageLog(originalMessageId));
            if (original.IsBusinessObjectNull())
            {
                Logger.Debug(x => x.Message("Original message not found"));
                return null;
            }
            if (!original.MessageType.StartsWith("ukcinv", StringComparison.CurrentCultureIgnoreCase))
            {
                Logger.Debug(x => x.Message("Original message was not a UKCINV"));
                return null;
            }

            var messageProvider = new EdiMessageProvider();
            var result = messageProvider.CreateMessageFromContent(original.Message);
            return result;
        }




        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "GenerateAssociationEventContentActivity";
        }




        private class GenerateAssociationEventContentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GenerateAssociationEventContentActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (GenerateAssociationEventContentActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckReceivedMessage(activity, errors);
                }
                return errors;
            }


            static void CheckReceivedMessage(GenerateAssociationEventContentActivity activity,
                                             ValidationErrorCollection errors)
            {
                if (activity.MessageToProcess == null &&
                    activity.GetBinding(GenerateAssociationEventContentActivity.MessageToProcessProperty) == null)
                {
                    var property = activity.GetMemberName(x => x.MessageToProcess);
                    var error = new ValidationError(
                        String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001, false,
                        property);
                    errors.Add(error);
                }
            }
        }
    }
}
