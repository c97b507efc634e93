using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    [ActivityValidator(typeof(SetEmrResponseStatusesActivity.SetEmrResponseStatusesActivityValidator))]
    public class SetEmrResponseStatusesActivity : SequenceActivity
    {
        public static readonly DependencyProperty DepHeaderProperty = DependencyProperty.Register(Utilities.GetMemberName<SetEmrResponseStatusesActivity>(x => x.DepHeader),
                                                                                                   typeof(BusinessObjectSummary),
                                                                                                   typeof(SetEmrResponseStatusesActivity));

        public BusinessObjectSummary DepHeader
        {
            get { return (BusinessObjectSummary)GetValue(DepHeaderProperty); }
            set { SetValue(DepHeaderProperty, value); }
        }

        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(Utilities.GetMemberName<SetEmrResponseStatusesActivity>(x => x.Message),
                                                                                                  typeof(UkcinvEmrMessage),
                                                                                                  typeof(SetEmrResponseStatusesActivity));

        public UkcinvEmrMessage Message
        {
            get { return (UkcinvEmrMessage)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public SetEmrResponseStatusesActivity()
        {
            InitializeComponent();
        }

        private class
            SetEmrResponseStatusesActivityValidator :
                ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager,
                                                                         object obj)
            {
                
                var activity = obj as SetEmrResponseStatusesActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof(SetEmrResponseStatusesActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager,
                                                                           obj);

                if (activity.Parent != null)
                {
                    CheckDepHeaderSummary(activity,
                                          errors);
                    CheckCustomsStatus(activity,
                                       errors);
                }

                return errors;
            }

            private static void CheckDepHeaderSummary(SetEmrResponseStatusesActivity activity,
                                                      ValidationErrorCollection errors)
            {
                if (activity.DepHeader == null && activity.GetBinding(SetEmrResponseStatusesActivity.DepHeaderProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DepHeader);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                  memberName),
                                                    5001,
                                                    false,
                                                    memberName);
                    errors.Add(error);
                }                
            }

            private static void CheckCustomsStatus(SetEmrResponseStatusesActivity activity,
                                                      ValidationErrorCollection errors)
            {
                if (activity.Message == null && activity.GetBinding(SetEmrResponseStatusesActivity.MessageProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.Message);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone,
                                                                  memberName),
                                                    5001,
                                                    false,
                                                    memberName);
                    errors.Add(error);
                }
            }
        }

        private UpdateDepStatusFromEmrMessageActivity updateDepStatusFromEmrMessageActivity1;
        /// <summary>
        /// Initialize Component method for the workflow sequence
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("","")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            System.Workflow.ComponentModel.ActivityBind activityBind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activityBind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activityBind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.LogUnexpectedCrc = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.SetDepStatusToUnknown = new SetDepStateActivity();
            this.updateDepStatusFromEmrMessageActivity1 = new UpdateDepStatusFromEmrMessageActivity();
            this.CrcIsUnknown = new System.Workflow.Activities.IfElseBranchActivity();
            this.CrcIs202203Or204 = new System.Workflow.Activities.IfElseBranchActivity();
            this.CrcIs000 = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckCrc = new System.Workflow.Activities.IfElseActivity();
            // 
            // LogUnexpectedCrc
            // 
            this.LogUnexpectedCrc.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Critical;
            this.LogUnexpectedCrc.Name = "LogUnexpectedCrc";
            this.LogUnexpectedCrc.TextToLog = "Unexpected Crc for Ukcinv EMR message";
            // 
            // activityBind1
            // 
            activityBind1.Name = "SetEmrResponseStatusesActivity";
            activityBind1.Path = "DepHeader";
            // 
            // SetDepStatusToUnknown
            // 
            this.SetDepStatusToUnknown.DepState = DepStateEnum.AwaitingCustomsStatus;
            this.SetDepStatusToUnknown.Name = "SetDepStatusToUnknown";
            this.SetDepStatusToUnknown.SetBinding(SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind1)));
            // 
            // activityBind2
            // 
            activityBind2.Name = "SetEmrResponseStatusesActivity";
            activityBind2.Path = "DepHeader";
            // 
            // activityBind3
            // 
            activityBind3.Name = "SetEmrResponseStatusesActivity";
            activityBind3.Path = "Message";
            // 
            // updateDepStatusFromEmrMessageActivity1
            // 
            this.updateDepStatusFromEmrMessageActivity1.Name = "updateDepStatusFromEmrMessageActivity1";
            this.updateDepStatusFromEmrMessageActivity1.SetBinding(UpdateDepStatusFromEmrMessageActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind2)));
            this.updateDepStatusFromEmrMessageActivity1.SetBinding(UpdateDepStatusFromEmrMessageActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind3)));
            // 
            // CrcIsUnknown
            // 
            this.CrcIsUnknown.Activities.Add(this.LogUnexpectedCrc);
            this.CrcIsUnknown.Name = "CrcIsUnknown";
            // 
            // CrcIs202203Or204
            // 
            this.CrcIs202203Or204.Activities.Add(this.SetDepStatusToUnknown);
            ruleconditionreference1.ConditionName = "CrcIs202203Or204";
            this.CrcIs202203Or204.Condition = ruleconditionreference1;
            this.CrcIs202203Or204.Name = "CrcIs202203Or204";
            // 
            // CrcIs000
            // 
            this.CrcIs000.Activities.Add(this.updateDepStatusFromEmrMessageActivity1);
            ruleconditionreference2.ConditionName = "CrcIs000Code";
            this.CrcIs000.Condition = ruleconditionreference2;
            this.CrcIs000.Name = "CrcIs000";
            // 
            // CheckCrc
            // 
            this.CheckCrc.Activities.Add(this.CrcIs000);
            this.CheckCrc.Activities.Add(this.CrcIs202203Or204);
            this.CheckCrc.Activities.Add(this.CrcIsUnknown);
            this.CheckCrc.Name = "CheckCrc";
            // 
            // SetEmrResponseStatusesActivity
            // 
            this.Activities.Add(this.CheckCrc);
            this.Name = "SetEmrResponseStatusesActivity";
            this.CanModifyActivities = false;
        }

        private IfElseBranchActivity CrcIs202203Or204;
        private IfElseBranchActivity CrcIs000;
        private IfElseActivity CheckCrc;
        private EnterpriseLibraryLogTextActivity LogUnexpectedCrc;
        private IfElseBranchActivity CrcIsUnknown;
        private SetDepStateActivity SetDepStatusToUnknown;
    }
}
