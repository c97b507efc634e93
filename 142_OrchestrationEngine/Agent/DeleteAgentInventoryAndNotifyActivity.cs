/*
 * Deletes an agent inventory and then publishes a notification, as a sequence of three child
 * activities that all read the one AgentInventorySummary property. The first child removes the
 * declaration tied to the inventory. The second deletes the inventory record through
 * DeleteAgentInventoryActivity. The third publishes the summary under the event name
 * agentInventoryDeleted. The validator requires the summary to be set or bound once the activity
 * has a parent.
 */
using System;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    [ActivityValidator(typeof(DeleteAgentInventoryAndNotifyActivityValidator))]
    public class DeleteAgentInventoryAndNotifyActivity : SequenceActivity
    {
       #region PrivateProperties

        private DeleteDeclarationAssociatedToAgentInventoryActivity DeleteAssociatedDeclaration;
        private DeleteAgentInventoryActivity DeleteAgentInventoryRecord;
        private PublishGlobalNotificationActivity NotifyAgentInventoryDeleted;

        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<DeleteAgentInventoryAndNotifyActivity>(x => x.AgentInventorySummary),
            typeof(BusinessObjectSummary), typeof(DeleteAgentInventoryAndNotifyActivity));

        public BusinessObjectSummary AgentInventorySummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(AgentInventorySummaryProperty);
            }
            set
            {
                SetValue(AgentInventorySummaryProperty, value);
            }
        }

        #endregion PrivateProperties


        public DeleteAgentInventoryAndNotifyActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Children can be added only while CanModifyActivities is true, so it is switched on first
        /// and off at the end. Each bind names this activity and a path on it. The delete child
        /// binds to AgentInventorySummary.Id, so it gets its Guid from the same summary the other
        /// two children receive whole. Children run in the order they are added, so the
        /// notification comes only after both deletions have run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind summaryBindForNotification = new ActivityBind();
            ActivityBind idBindForDelete = new ActivityBind();
            ActivityBind summaryBindForDeclaration = new ActivityBind();
            this.NotifyAgentInventoryDeleted = new PublishGlobalNotificationActivity();
            this.DeleteAgentInventoryRecord = new DeleteAgentInventoryActivity();
            this.DeleteAssociatedDeclaration = new DeleteDeclarationAssociatedToAgentInventoryActivity();

            summaryBindForNotification.Name = "DeleteAgentInventoryAndNotifyActivity";
            summaryBindForNotification.Path = "AgentInventorySummary";
            this.NotifyAgentInventoryDeleted.EventName = "agentInventoryDeleted";
            this.NotifyAgentInventoryDeleted.Name = "NotifyAgentInventoryDeleted";
            this.NotifyAgentInventoryDeleted.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, summaryBindForNotification);

            idBindForDelete.Name = "DeleteAgentInventoryAndNotifyActivity";
            idBindForDelete.Path = "AgentInventorySummary.Id";
            this.DeleteAgentInventoryRecord.Name = "DeleteAgentInventoryRecord";
            this.DeleteAgentInventoryRecord.SetBinding(DeleteAgentInventoryActivity.AgentInventoryIdProperty, idBindForDelete);

            summaryBindForDeclaration.Name = "DeleteAgentInventoryAndNotifyActivity";
            summaryBindForDeclaration.Path = "AgentInventorySummary";
            this.DeleteAssociatedDeclaration.Name = "DeleteAssociatedDeclaration";
            this.DeleteAssociatedDeclaration.SetBinding(DeleteDeclarationAssociatedToAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, summaryBindForDeclaration);

            this.Activities.Add(this.DeleteAssociatedDeclaration);
            this.Activities.Add(this.DeleteAgentInventoryRecord);
            this.Activities.Add(this.NotifyAgentInventoryDeleted);
            this.Name = "DeleteAgentInventoryAndNotifyActivity";
            this.CanModifyActivities = false;
        }

        #region ValidatorClass

        class DeleteAgentInventoryAndNotifyActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteAgentInventoryAndNotifyActivity;
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteAgentInventoryAndNotifyActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                }
                return errors;
            }
        }

        private static void CheckAgentInventorySummary(DeleteAgentInventoryAndNotifyActivity activity,
                                                       ValidationErrorCollection errors)
        {
            // A value set directly satisfies this rule, unlike the id check in
            // DeleteAgentInventoryActivity, because error 5001 is added only when the value is
            // null and there is also no binding.
            if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null)
            {
                var name = activity.GetMemberName(x => x.AgentInventorySummary);
                var message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name);
                var ex = new ValidationError(message, 5001, false, name);
                errors.Add(ex);
            }
        }
        #endregion ValidatorClass
    }
}
