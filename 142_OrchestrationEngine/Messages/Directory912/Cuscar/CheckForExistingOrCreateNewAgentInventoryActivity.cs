/*
 * Runs a workflow sub-sequence for one received CUSCAR message: it first looks up an agent
 * inventory record from the bound message, then branches on named rule conditions. When the rule
 * reports no existing record, it creates a new record from the message, sets its EC status and
 * finalised flag, and publishes an "agentInventoryModified" notification. Otherwise a nested rule
 * does one of two things: it updates the record, optionally raises "agentInventoryStatus1Set",
 * sets the status flags and publishes the same modification notification; or it deletes the
 * associated declaration and then the record. Child activities exchange data only through activity
 * bindings to this activity's properties and to each other's outputs.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
    /// <summary>
    /// The attached validator rejects the activity during workflow validation when CuscarMessage or
    /// GatewayName has neither a value nor a binding.
    /// </summary>
    [ActivityValidator(typeof(CheckForExistingOrCreateNewAgentInventoryActivityValidator))]
    public class CheckForExistingOrCreateNewAgentInventoryActivity : SequenceActivity
    {
        /// <summary>
        /// Registered as a dependency property so GatewayName can be bound from the parent
        /// workflow; the create and update children read it through bindings to this activity.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckForExistingOrCreateNewAgentInventoryActivity>(x => x.GatewayName), typeof(string), typeof(CheckForExistingOrCreateNewAgentInventoryActivity));

        /// <summary>
        /// The name of dependency property: CheckForExistingOrCreateNewAgentInventoryActivity.CuscarMessage.
        /// Represents the property which binds with the CUSCAR IDoc-Message.
        /// </summary>
        public static readonly DependencyProperty CuscarMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckForExistingOrCreateNewAgentInventoryActivity>(x => x.CuscarMessage), typeof(IEdiMessage), typeof(CheckForExistingOrCreateNewAgentInventoryActivity));

        /// <summary>
        /// The name of dependency property: CheckForExistingOrCreateNewAgentInventoryActivity.MessageLogId.
        /// Represents the property which binds with the MessageLog.
        /// </summary>
        public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckForExistingOrCreateNewAgentInventoryActivity>(x => x.MessageLogId), typeof(Guid), typeof(CheckForExistingOrCreateNewAgentInventoryActivity));

        public string GatewayName { get { return (string)GetValue(GatewayNameProperty); } set { SetValue(GatewayNameProperty, value); } }

        /// <summary>
        /// The Cuscar service activity is a sub flow of the EdiMessageReceived activity.
        /// Its purposde is to retrieve an <see cref="AgentInventory"/> item that corresponds to the 
        /// item parsed from the received Cuscar message.
        /// </summary>
        public CheckForExistingOrCreateNewAgentInventoryActivity()
        {
            // Builds the fixed child tree and all of its bindings, then locks the tree by setting
            // CanModifyActivities back to false.
            InitializeComponent();
        }

        /// <summary>
        /// Gets/sets the CUSCAR message
        /// </summary>
        public IEdiMessage CuscarMessage { get { return (IEdiMessage)GetValue(CuscarMessageProperty); } set { SetValue(CuscarMessageProperty, value); } }

        /// <summary>
        /// Passed unchanged into both modification payloads, the new-record one and the
        /// updated-record one.
        /// </summary>
        public Guid MessageLogId { get { return (Guid)GetValue(MessageLogIdProperty); } set { SetValue(MessageLogIdProperty, value); } }

        /// <summary>
        /// Resolves to the retrieved summary when the retrieval step flagged a record as found, and
        /// to the create step's summary otherwise. The update-branch EC status step, the status1
        /// event and the declaration deletion bind here rather than to a specific child.
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary { get { 
            return RetrieveExistingAgentInventoryRecord.AgentInventoryRecordFound ? 
                RetrieveExistingAgentInventoryRecord.AgentInventorySummary : 
                CreateNewAgentInventoryAndPopulateFromMessage.NewAgentInventorySummary; 
        } }

        /// <summary>
        /// Type and subtype are joined with no separator, so type "A" and subtype "B" give "AB"; a
        /// null message gives an empty string. The result feeds both modification payloads.
        /// </summary>
        public string MessageType { get { return CuscarMessage == null ? string.Empty : string.Concat(CuscarMessage.MessageType, CuscarMessage.MessageSubType); } }

        private static void CheckCuscarMessage(CheckForExistingOrCreateNewAgentInventoryActivity activity, ValidationErrorCollection errors)
        {
            // A property counts as supplied when it holds a value or has an ActivityBind, so a
            // bound property passes even if the bound value is null at run time.
            if (activity.CuscarMessage == null && activity.GetBinding(CuscarMessageProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.CuscarMessage);
                // Error number 5001 with isWarning false, so it blocks the workflow; the property
                // name lets the designer point at the property concerned.
                ValidationError valError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                errors.Add(valError);
            }
        }
        private static void CheckGatewayName(CheckForExistingOrCreateNewAgentInventoryActivity activity, ValidationErrorCollection errors)
        {
            // Only null fails here; an empty gateway name passes this check.
            if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.GatewayName);
                ValidationError valError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                errors.Add(valError);
            }
        }

        /// <summary>
        /// An inner class which provides validation for the <see cref="CheckForExistingOrCreateNewAgentInventoryActivity"/>activity.
        /// </summary>
        private class CheckForExistingOrCreateNewAgentInventoryActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties of the <see cref="CheckForExistingOrCreateNewAgentInventoryActivity"/>
            /// </summary>
            /// <param name="manager">Defines the framework's environment</param>
            /// <param name="obj">The validated activity</param>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CheckForExistingOrCreateNewAgentInventoryActivity;

                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckForExistingOrCreateNewAgentInventoryActivity)));

                // Base validation errors come first, and the property checks append to the same
                // collection.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The checks run only when the activity sits inside a parent, so validating this
                // type on its own as a root does not demand bindings that only a containing
                // workflow can supply.
                if (activity.Parent != null)
                {
                    CheckCuscarMessage(activity, errors);
                    CheckGatewayName(activity, errors);
                }
                return errors;
            }
        }
        
        /// <summary>
        /// IfElse branches are tried in order, and a branch without a condition acts as the else.
        /// Because RecordDoesNotExist is added first, RecordExists runs whenever
        /// "ExistingAgentInventoryRecordNotFound" is false. Likewise, DeleteExistingRecord runs
        /// whenever "UpdateExistingInventory" is false. IfShouldRaiseStatus1SetEvent has a single
        /// branch, so nothing runs when "Status1HasBeenSet" is false. Deletion removes the
        /// declaration before the inventory record itself.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
            this.GenerateAgentInventoryStatus1SetEvent = new GenerateAgentInventoryStatus1SetEventActivity();
            this.CheckStatus1HasBeenSet = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeleteAgentInventory = new DeleteAgentInventoryActivity();
            this.DeleteAssociatedDeclaration = new DeleteDeclarationAssociatedToAgentInventoryActivity();
            this.PublishNotificationAgentInventoryModifiedEvent = new PublishGlobalNotificationActivity();
            this.CreateAgentInventoryModifiedEventPayload = new CreateAgentInventoryModifiedActivity();
            this.CheckAndSetAgentInventoryFinalised = new SetAgentInventoryFinalisedActivity();
            this.SetEcStatusIfApplicable = new SetAgentInventoryEcStatusActivity();
            this.IfShouldRaiseStatus1SetEvent = new System.Workflow.Activities.IfElseActivity();
            this.UpdateExistingAgentInventoryRecord = new UpdateAgentInventoryFromCuscarMessageActivity();
            this.DeleteExistingRecord = new System.Workflow.Activities.IfElseBranchActivity();
            this.IfUpdateExistingRecord = new System.Workflow.Activities.IfElseBranchActivity();
            this.UpdateExistingRecord = new System.Workflow.Activities.IfElseActivity();
            this.PublishAgentInventoryModifiedEventOnNew = new PublishGlobalNotificationActivity();
            this.CreateAgentInventoryModifiedEventOnNew = new CreateAgentInventoryModifiedActivity();
            this.CheckAndSetAgentInventoryFinalisedForNewInventory = new SetAgentInventoryFinalisedActivity();
            this.SetEcStatusIfApplicableForNewInventory = new SetAgentInventoryEcStatusActivity();
            this.CreateNewAgentInventoryAndPopulateFromMessage = new CreateNewAgentInventoryFromCuscarMessageActivity();
            this.RecordExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordDoesNotExist = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckRecordExists = new System.Workflow.Activities.IfElseActivity();
            this.RetrieveExistingAgentInventoryRecord = new RetrieveAgentInventoryFromCuscarMessageActivity();
            // 
            // PublishNotificationActivity
            // 
            activitybind1.Name = "GenerateAgentInventoryStatus1SetEvent";
            activitybind1.Path = "EventPayload";
            this.PublishNotificationActivity.EventName = "agentInventoryStatus1Set";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // GenerateAgentInventoryStatus1SetEvent
            // 
            activitybind2.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind2.Path = "AgentInventorySummary.Id";
            activitybind3.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind3.Path = "CuscarMessage";
            this.GenerateAgentInventoryStatus1SetEvent.EventPayload = null;
            this.GenerateAgentInventoryStatus1SetEvent.Name = "GenerateAgentInventoryStatus1SetEvent";
            this.GenerateAgentInventoryStatus1SetEvent.SetBinding(GenerateAgentInventoryStatus1SetEventActivity.AgentInventoryIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.GenerateAgentInventoryStatus1SetEvent.SetBinding(GenerateAgentInventoryStatus1SetEventActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // CheckStatus1HasBeenSet
            // 
            this.CheckStatus1HasBeenSet.Activities.Add(this.GenerateAgentInventoryStatus1SetEvent);
            this.CheckStatus1HasBeenSet.Activities.Add(this.PublishNotificationActivity);
            ruleconditionreference1.ConditionName = "Status1HasBeenSet";
            this.CheckStatus1HasBeenSet.Condition = ruleconditionreference1;
            this.CheckStatus1HasBeenSet.Name = "CheckStatus1HasBeenSet";
            // 
            // DeleteAgentInventory
            // 
            activitybind4.Name = "RetrieveExistingAgentInventoryRecord";
            activitybind4.Path = "AgentInventorySummary.Id";
            this.DeleteAgentInventory.Name = "DeleteAgentInventory";
            this.DeleteAgentInventory.SetBinding(DeleteAgentInventoryActivity.AgentInventoryIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // DeleteAssociatedDeclaration
            // 
            activitybind5.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind5.Path = "AgentInventorySummary";
            this.DeleteAssociatedDeclaration.Name = "DeleteAssociatedDeclaration";
            this.DeleteAssociatedDeclaration.SetBinding(DeleteDeclarationAssociatedToAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // PublishNotificationAgentInventoryModifiedEvent
            // 
            activitybind6.Name = "CreateAgentInventoryModifiedEventPayload";
            activitybind6.Path = "PayLoad";
            this.PublishNotificationAgentInventoryModifiedEvent.EventName = "agentInventoryModified";
            this.PublishNotificationAgentInventoryModifiedEvent.Name = "PublishNotificationAgentInventoryModifiedEvent";
            this.PublishNotificationAgentInventoryModifiedEvent.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // CreateAgentInventoryModifiedEventPayload
            // 
            activitybind7.Name = "RetrieveExistingAgentInventoryRecord";
            activitybind7.Path = "AgentInventorySummary";
            activitybind8.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind8.Path = "MessageLogId";
            activitybind9.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind9.Path = "MessageType";
            this.CreateAgentInventoryModifiedEventPayload.Name = "CreateAgentInventoryModifiedEventPayload";
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.MessageTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // CheckAndSetAgentInventoryFinalised
            // 
            activitybind10.Name = "RetrieveExistingAgentInventoryRecord";
            activitybind10.Path = "AgentInventorySummary";
            this.CheckAndSetAgentInventoryFinalised.Name = "CheckAndSetAgentInventoryFinalised";
            this.CheckAndSetAgentInventoryFinalised.SetBinding(SetAgentInventoryFinalisedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // SetEcStatusIfApplicable
            // 
            activitybind11.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind11.Path = "AgentInventorySummary";
            this.SetEcStatusIfApplicable.Name = "SetEcStatusIfApplicable";
            this.SetEcStatusIfApplicable.SetBinding(SetAgentInventoryEcStatusActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // IfShouldRaiseStatus1SetEvent
            // 
            this.IfShouldRaiseStatus1SetEvent.Activities.Add(this.CheckStatus1HasBeenSet);
            this.IfShouldRaiseStatus1SetEvent.Name = "IfShouldRaiseStatus1SetEvent";
            // 
            // UpdateExistingAgentInventoryRecord
            // 
            activitybind12.Name = "RetrieveExistingAgentInventoryRecord";
            activitybind12.Path = "AgentInventorySummary";
            activitybind13.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind13.Path = "GatewayName";
            activitybind14.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind14.Path = "CuscarMessage";
            this.UpdateExistingAgentInventoryRecord.Name = "UpdateExistingAgentInventoryRecord";
            this.UpdateExistingAgentInventoryRecord.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.UpdateExistingAgentInventoryRecord.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.UpdateExistingAgentInventoryRecord.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.UpdateExistingAgentInventoryRecord.Status1State = false;
            // 
            // DeleteExistingRecord
            // 
            this.DeleteExistingRecord.Activities.Add(this.DeleteAssociatedDeclaration);
            this.DeleteExistingRecord.Activities.Add(this.DeleteAgentInventory);
            this.DeleteExistingRecord.Name = "DeleteExistingRecord";
            // 
            // IfUpdateExistingRecord
            // 
            this.IfUpdateExistingRecord.Activities.Add(this.UpdateExistingAgentInventoryRecord);
            this.IfUpdateExistingRecord.Activities.Add(this.IfShouldRaiseStatus1SetEvent);
            this.IfUpdateExistingRecord.Activities.Add(this.SetEcStatusIfApplicable);
            this.IfUpdateExistingRecord.Activities.Add(this.CheckAndSetAgentInventoryFinalised);
            this.IfUpdateExistingRecord.Activities.Add(this.CreateAgentInventoryModifiedEventPayload);
            this.IfUpdateExistingRecord.Activities.Add(this.PublishNotificationAgentInventoryModifiedEvent);
            ruleconditionreference2.ConditionName = "UpdateExistingInventory";
            this.IfUpdateExistingRecord.Condition = ruleconditionreference2;
            this.IfUpdateExistingRecord.Name = "IfUpdateExistingRecord";
            // 
            // UpdateExistingRecord
            // 
            this.UpdateExistingRecord.Activities.Add(this.IfUpdateExistingRecord);
            this.UpdateExistingRecord.Activities.Add(this.DeleteExistingRecord);
            this.UpdateExistingRecord.Name = "UpdateExistingRecord";
            // 
            // PublishAgentInventoryModifiedEventOnNew
            // 
            activitybind15.Name = "CreateAgentInventoryModifiedEventOnNew";
            activitybind15.Path = "PayLoad";
            this.PublishAgentInventoryModifiedEventOnNew.EventName = "agentInventoryModified";
            this.PublishAgentInventoryModifiedEventOnNew.Name = "PublishAgentInventoryModifiedEventOnNew";
            this.PublishAgentInventoryModifiedEventOnNew.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // CreateAgentInventoryModifiedEventOnNew
            // 
            activitybind16.Name = "CreateNewAgentInventoryAndPopulateFromMessage";
            activitybind16.Path = "NewAgentInventorySummary";
            activitybind17.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind17.Path = "MessageLogId";
            activitybind18.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind18.Path = "MessageType";
            this.CreateAgentInventoryModifiedEventOnNew.Name = "CreateAgentInventoryModifiedEventOnNew";
            this.CreateAgentInventoryModifiedEventOnNew.SetBinding(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.CreateAgentInventoryModifiedEventOnNew.SetBinding(CreateAgentInventoryModifiedActivity.MessageTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.CreateAgentInventoryModifiedEventOnNew.SetBinding(CreateAgentInventoryModifiedActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // CheckAndSetAgentInventoryFinalisedForNewInventory
            // 
            activitybind19.Name = "CreateNewAgentInventoryAndPopulateFromMessage";
            activitybind19.Path = "NewAgentInventorySummary";
            this.CheckAndSetAgentInventoryFinalisedForNewInventory.Name = "CheckAndSetAgentInventoryFinalisedForNewInventory";
            this.CheckAndSetAgentInventoryFinalisedForNewInventory.SetBinding(SetAgentInventoryFinalisedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // SetEcStatusIfApplicableForNewInventory
            // 
            activitybind20.Name = "CreateNewAgentInventoryAndPopulateFromMessage";
            activitybind20.Path = "NewAgentInventorySummary";
            this.SetEcStatusIfApplicableForNewInventory.Name = "SetEcStatusIfApplicableForNewInventory";
            this.SetEcStatusIfApplicableForNewInventory.SetBinding(SetAgentInventoryEcStatusActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // CreateNewAgentInventoryAndPopulateFromMessage
            // 
            activitybind21.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind21.Path = "CuscarMessage";
            activitybind22.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind22.Path = "GatewayName";
            this.CreateNewAgentInventoryAndPopulateFromMessage.Name = "CreateNewAgentInventoryAndPopulateFromMessage";
            this.CreateNewAgentInventoryAndPopulateFromMessage.SetBinding(CreateNewAgentInventoryFromCuscarMessageActivity.CuscarMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.CreateNewAgentInventoryAndPopulateFromMessage.SetBinding(CreateNewAgentInventoryFromCuscarMessageActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // RecordExists
            // 
            this.RecordExists.Activities.Add(this.UpdateExistingRecord);
            this.RecordExists.Name = "RecordExists";
            // 
            // RecordDoesNotExist
            // 
            this.RecordDoesNotExist.Activities.Add(this.CreateNewAgentInventoryAndPopulateFromMessage);
            this.RecordDoesNotExist.Activities.Add(this.SetEcStatusIfApplicableForNewInventory);
            this.RecordDoesNotExist.Activities.Add(this.CheckAndSetAgentInventoryFinalisedForNewInventory);
            this.RecordDoesNotExist.Activities.Add(this.CreateAgentInventoryModifiedEventOnNew);
            this.RecordDoesNotExist.Activities.Add(this.PublishAgentInventoryModifiedEventOnNew);
            ruleconditionreference3.ConditionName = "ExistingAgentInventoryRecordNotFound";
            this.RecordDoesNotExist.Condition = ruleconditionreference3;
            this.RecordDoesNotExist.Name = "RecordDoesNotExist";
            // 
            // CheckRecordExists
            // 
            this.CheckRecordExists.Activities.Add(this.RecordDoesNotExist);
            this.CheckRecordExists.Activities.Add(this.RecordExists);
            this.CheckRecordExists.Name = "CheckRecordExists";
            // 
            // RetrieveExistingAgentInventoryRecord
            // 
            activitybind23.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            activitybind23.Path = "CuscarMessage";
            this.RetrieveExistingAgentInventoryRecord.Name = "RetrieveExistingAgentInventoryRecord";
            this.RetrieveExistingAgentInventoryRecord.SetBinding(RetrieveAgentInventoryFromCuscarMessageActivity.CuscarMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // CheckForExistingOrCreateNewAgentInventoryActivity
            // 
            this.Activities.Add(this.RetrieveExistingAgentInventoryRecord);
            this.Activities.Add(this.CheckRecordExists);
            this.Name = "CheckForExistingOrCreateNewAgentInventoryActivity";
            this.CanModifyActivities = false;
        }
        /// <summary>
        /// Runs first; every later step reads its AgentInventorySummary or found flag, so it must
        /// stay ahead of CheckRecordExists.
        /// </summary>
        private RetrieveAgentInventoryFromCuscarMessageActivity RetrieveExistingAgentInventoryRecord;
        private IfElseActivity CheckRecordExists;
        private IfElseBranchActivity RecordDoesNotExist;
        private IfElseBranchActivity RecordExists;
        /// <summary>
        /// Its NewAgentInventorySummary is bound by the EC status, finalised and payload steps of
        /// the new-record branch, so it must run before them.
        /// </summary>
        private CreateNewAgentInventoryFromCuscarMessageActivity CreateNewAgentInventoryAndPopulateFromMessage;
        private SetAgentInventoryEcStatusActivity SetEcStatusIfApplicableForNewInventory;
        private SetAgentInventoryFinalisedActivity CheckAndSetAgentInventoryFinalisedForNewInventory;
        private CreateAgentInventoryModifiedActivity CreateAgentInventoryModifiedEventOnNew;
        private PublishGlobalNotificationActivity PublishAgentInventoryModifiedEventOnNew;
        private IfElseActivity UpdateExistingRecord;
        private IfElseBranchActivity IfUpdateExistingRecord;
        private IfElseBranchActivity DeleteExistingRecord;
        /// <summary>
        /// Runs first in the update branch, ahead of the status1 check, EC status, finalised and
        /// payload steps that bind to the same record summary.
        /// </summary>
        private UpdateAgentInventoryFromCuscarMessageActivity UpdateExistingAgentInventoryRecord;
        private SetAgentInventoryEcStatusActivity SetEcStatusIfApplicable;
        private SetAgentInventoryFinalisedActivity CheckAndSetAgentInventoryFinalised;
        /// <summary>
        /// Each publisher binds to the PayLoad of the payload builder just before it, so a builder
        /// must precede its publisher.
        /// </summary>
        private CreateAgentInventoryModifiedActivity CreateAgentInventoryModifiedEventPayload;
        private PublishGlobalNotificationActivity PublishNotificationAgentInventoryModifiedEvent;
        private DeleteDeclarationAssociatedToAgentInventoryActivity DeleteAssociatedDeclaration;
        private DeleteAgentInventoryActivity DeleteAgentInventory;
        private IfElseActivity IfShouldRaiseStatus1SetEvent;
        private IfElseBranchActivity CheckStatus1HasBeenSet;
        /// <summary>
        /// Starts with a null EventPayload and fills it from the inventory Id and source message;
        /// the result is published as "agentInventoryStatus1Set".
        /// </summary>
        private GenerateAgentInventoryStatus1SetEventActivity GenerateAgentInventoryStatus1SetEvent;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
    }
}
