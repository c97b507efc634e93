#region

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu
{
    [ActivityValidator(typeof (ProcessCimfsuMessageActivityValidator))]
    public class ProcessCimfsuMessageActivity : Activity
    {
        public static readonly DependencyProperty EdiMessageProperty
            = DependencyProperty.Register("EdiMessage", typeof (IEdiMessage), typeof (ProcessCimfsuMessageActivity));

        public static readonly DependencyProperty GateWayProperty
            = DependencyProperty.Register("GateWay", typeof (string), typeof (ProcessCimfsuMessageActivity));

        public static readonly DependencyProperty MessageLogIdProperty
            = DependencyProperty.Register("MessageLogId", typeof (Guid), typeof (ProcessCimfsuMessageActivity));

        public ProcessCimfsuMessageActivity()
        {
            InitializeComponent();
        }

        public IEdiMessage EdiMessage
        {
            get { return ((IEdiMessage) (GetValue(EdiMessageProperty))); }
            set { SetValue(EdiMessageProperty, value); }
        }

        public string GateWay
        {
            get { return ((string) (GetValue(GateWayProperty))); }
            set { SetValue(GateWayProperty, value); }
        }

        public Guid MessageLogId
        {
            get { return ((Guid) (GetValue(MessageLogIdProperty))); }
            set { SetValue(MessageLogIdProperty, value); }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(EdiMessage, "EdiMessage");
            Check.PropertyNotEmptyGuid(MessageLogId, "MessageLogId");

            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var entitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();

            IExportMessageProcessingServiceClient serviceClient =
                serviceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>();

            IEntityIdentifier messageLogIdentifier =
                entitiesProvider.MakeEntityIdentifier<IMessageLog>(MessageLogId);

            serviceClient.ProcessFreightStatusUpdate(messageLogIdentifier);

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "ProcessCimfsuMessageActivity";
        }

        #region Nested Type: ProcessCimfsuMessageActivityValidator

        private class ProcessCimfsuMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as ProcessCimfsuMessageActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (ProcessCimfsuMessageActivity)));

                ValidationErrorCollection baseErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckEdiMessage(activity, baseErrors);
                    CheckGateWay(activity, baseErrors);
                    CheckMessageLogId(activity, baseErrors);
                }
                return baseErrors;
            }

            private static void CheckEdiMessage(ProcessCimfsuMessageActivity activity,
                                                ValidationErrorCollection errors)
            {
                if (activity.EdiMessage == null && activity.GetBinding(EdiMessageProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.EdiMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                  memberName),
                                                    (int) WorkflowErrorCodes.PropertyError,
                                                    false,
                                                    memberName);
                    errors.Add(error);
                }
            }

            private static void CheckGateWay(ProcessCimfsuMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GateWay == null && activity.GetBinding(GateWayProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.GateWay);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                  memberName),
                                                    (int) WorkflowErrorCodes.PropertyError,
                                                    false,
                                                    memberName);
                    errors.Add(error);
                }
            }

            private static void CheckMessageLogId(ProcessCimfsuMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageLogId == Guid.Empty && activity.GetBinding(MessageLogIdProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.MessageLogId);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                  memberName),
                                                    (int) WorkflowErrorCodes.PropertyError,
                                                    false,
                                                    memberName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
