using System;
using System.CodeDom;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using System.Collections.Generic;
using System.Diagnostics;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Objects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages {
    /// <summary>
    /// Takes a list of messages and sends them individually to the gateway
    /// </summary>
    [ActivityValidator(typeof(BatchSendEdiMessageToGatewayActivity.BatchSendEdiMessageToGatewayActivityValidator))]
    public class BatchSendEdiMessageToGatewayActivity : SequenceActivity {


        #region Properties

        public static readonly DependencyProperty MessagesToSendProperty =
            DependencyProperty.Register(Utilities.GetMemberName<BatchSendEdiMessageToGatewayActivity>(thisActivity => thisActivity.MessagesToSend),
                                        typeof(IList<MessageMessageLogHolder>), typeof(BatchSendEdiMessageToGatewayActivity));
        public static readonly DependencyProperty GatewayProperty =
            DependencyProperty.Register(Utilities.GetMemberName<BatchSendEdiMessageToGatewayActivity>(thisActivity => thisActivity.Gateway),
                                       typeof(string), typeof(BatchSendEdiMessageToGatewayActivity));
        public static readonly DependencyProperty CodeTypeProperty =
                    DependencyProperty.Register(Utilities.GetMemberName<BatchSendEdiMessageToGatewayActivity>(activity => activity.CodeType),
                                                typeof(CodeType), typeof(BatchSendEdiMessageToGatewayActivity));

        [ValidationOption(ValidationOption.Required)]
        public IList<MessageMessageLogHolder> MessagesToSend {
            get { return ((IList<MessageMessageLogHolder>)(base.GetValue(MessagesToSendProperty))); }
            set { base.SetValue(MessagesToSendProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string Gateway {
            get { return ((string)(base.GetValue(GatewayProperty))); }
            set { base.SetValue(GatewayProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public CodeType CodeType {
            get { return ((CodeType)(GetValue(CodeTypeProperty))); }
            set { SetValue(CodeTypeProperty, value); }
        }

        #endregion

        #region Private Properties

        private int m_MessageToSendIndex;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IEdiMessage MessageToSend { get; private set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BusinessObjectSummary MessageToSendMessageLog { get; private set; }

        #endregion

        #region Child Activities

        private WhileActivity SendMessageWhileSomeToSend;
        private CodeActivity IncrementCounter;
        private SendMessageToGatewayActivity SendMessageToGateway;
        private LookupBadgeFromPimaActivity LookupBadgeFromPima;
        private CodeActivity GetNextMessage;
        private SequenceActivity ProcessMessages;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;

        #endregion

        #region Constructors

        public BatchSendEdiMessageToGatewayActivity() {
            InitializeComponent();
        }

        #endregion

        #region State Machine Event Handler Methods

        private void IncrementMessageToSendIndex(object sender, EventArgs e) {
            m_MessageToSendIndex++;
        }

        private void GetCurrentGenralMessageToSend(object sender, EventArgs e) {
            MessageToSend = MessagesToSend[m_MessageToSendIndex].Message;
            MessageToSendMessageLog = MessagesToSend[m_MessageToSendIndex].MessageLog;
        }

        private void CheckMessageToSend(object sender, ConditionalEventArgs e) {
            e.Result = (m_MessageToSendIndex + 1) <= MessagesToSend.Count;
        }


        #endregion

        #region Designer

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            CanModifyActivities = true;

            var sendBuiltMessageBind = new ActivityBind { Name = "UpdateOutgoingMessageLogWithMessageDetail", Path = "MessageToSend" };
            var sendGatewayNameBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "Gateway" };
            var sendMessageLogBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "MessageToSendMessageLog" };
            var sendMessageToSendBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "MessageToSend" };
            var sendSenderBadgeBind = new ActivityBind { Name = "LookupBadgeFromPima", Path = "Badge" };
            var lookupCodeTypeBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "CodeType" };
            var lookupGatewayNameBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "Gateway" };
            var lookupMessageBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "MessageToSend" };
            var lookupAddressBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "MessageToSend.SenderAddress" };
            var updateMessageLogBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "MessageToSendMessageLog" };
            var updateSourceMessageBind = new ActivityBind { Name = "BatchSendEdiMessageToGatewayActivity", Path = "MessageToSend" };
            var messagesRemainCondition = new CodeCondition();

            IncrementCounter = new CodeActivity();
            SendMessageToGateway = new SendMessageToGatewayActivity();
            LookupBadgeFromPima = new LookupBadgeFromPimaActivity();
            UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
            GetNextMessage = new CodeActivity();
            ProcessMessages = new SequenceActivity();
            SendMessageWhileSomeToSend = new WhileActivity();

            IncrementCounter.Name = "IncrementCounter";
            IncrementCounter.ExecuteCode += IncrementMessageToSendIndex;

            SendMessageToGateway.Name = "SendMessageToGateway";
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.BuiltMessageProperty, sendBuiltMessageBind);
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.GatewayNameProperty, sendGatewayNameBind);
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty, sendMessageLogBind);
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageToSendProperty, sendMessageToSendBind);
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.SenderBadgeProperty, sendSenderBadgeBind);

            LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, lookupGatewayNameBind);
            LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, lookupMessageBind);
            LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, lookupAddressBind);
            LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.CodeTypeProperty, lookupCodeTypeBind);

            UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, updateMessageLogBind);
            UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, updateSourceMessageBind);

            GetNextMessage.Name = "GetNextMessage";
            GetNextMessage.ExecuteCode += GetCurrentGenralMessageToSend;

            ProcessMessages.Activities.Add(GetNextMessage);
            ProcessMessages.Activities.Add(UpdateOutgoingMessageLogWithMessageDetail);
            ProcessMessages.Activities.Add(LookupBadgeFromPima);
            ProcessMessages.Activities.Add(SendMessageToGateway);
            ProcessMessages.Activities.Add(IncrementCounter);
            ProcessMessages.Name = "ProcessMessages";

            SendMessageWhileSomeToSend.Activities.Add(ProcessMessages);
            messagesRemainCondition.Condition += CheckMessageToSend;
            SendMessageWhileSomeToSend.Condition = messagesRemainCondition;
            SendMessageWhileSomeToSend.Name = "SendMessageWhileSomeToSend";

            Activities.Add(SendMessageWhileSomeToSend);
            Name = "BatchSendEdiMessageToGatewayActivity";
            CanModifyActivities = false;
        }

        #endregion

        private class BatchSendEdiMessageToGatewayActivityValidator
            : ActivityValidator {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
                var activity = obj as BatchSendEdiMessageToGatewayActivity;

                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType,
                                      obj.GetType(), typeof(BatchSendEdiMessageToGatewayActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null) {
                    CheckMessagesToSend(activity, errors);
                    CheckCodeType(activity, errors);
                    CheckGateway(activity, errors);
                }

                return errors;
            }

            private static void CheckMessagesToSend(
                BatchSendEdiMessageToGatewayActivity activity, ValidationErrorCollection errors) {
                if (activity.MessagesToSend == null && activity.GetBinding(MessagesToSendProperty) == null) {
                    string propName = activity.GetMemberName(x => x.MessagesToSend);
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                            5001, false, propName);
                    errors.Add(error);
                }
            }
            private static void CheckGateway(
                BatchSendEdiMessageToGatewayActivity activity, ValidationErrorCollection errors) {
                if (activity.Gateway == null && activity.GetBinding(GatewayProperty) == null) {
                    string propName = activity.GetMemberName(x => x.Gateway);
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                            5001, false, propName);
                    errors.Add(error);
                }
            }

            private static void CheckCodeType(BatchSendEdiMessageToGatewayActivity activity,
                                                       ValidationErrorCollection errors) {
                if (activity.CodeType == CodeType.Unknown && activity.GetBinding(CodeTypeProperty) == null) {
                    string propName = activity.GetMemberName(x => x.CodeType);
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                            5001, false, propName);
                    errors.Add(error);
                }
            }
        }
    }
}
