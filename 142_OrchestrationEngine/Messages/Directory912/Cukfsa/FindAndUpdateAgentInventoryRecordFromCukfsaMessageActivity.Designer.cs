namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using System;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

    [ActivityValidator(typeof(FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity.FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivityValidator))]
    public class FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity : SequenceActivity
    {
        public static DependencyProperty InventoryQueryResponseProperty = DependencyProperty.Register(Utilities.GetMemberName<FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity));

        [ValidationOption(ValidationOption.Required)]
        public InventoryQueryResponse InventoryQueryResponse
        {
            get { return ((InventoryQueryResponse)(this.GetValue(InventoryQueryResponseProperty))); }
            set { this.SetValue(InventoryQueryResponseProperty, value); }
        }

        public static DependencyProperty EdiMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity>(x => x.EdiMessage), typeof(IEdiMessage), typeof(FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity));

        public IEdiMessage EdiMessage
        {
            get { return ((IEdiMessage)(this.GetValue(EdiMessageProperty))); }
            set { this.SetValue(EdiMessageProperty, value); }
        }

        private BusinessObjectSummary agentInventoryRecord;

        public BusinessObjectSummary AgentInventoryRecord
        {
            get { return agentInventoryRecord; }
            private set { agentInventoryRecord = value; }
        }

        private bool agentInventoryExists;

        public bool AgentInventoryExists
        {
            get { return agentInventoryExists; }
            private set
            {
                agentInventoryExists = value;
            }
        }

        public FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity()
        {
            InitializeComponent();
        }

        private void SetInventorySummaryFromExistingRecord(object sender, EventArgs e)
        {
            AgentInventoryRecord = FindAgentInventoryRecord.AgentInventorySummary;
            AgentInventoryExists = true;
        }

        private void SetInventorySummaryFromNewRecord(object sender, EventArgs e)
        {
            AgentInventoryRecord = CreateAgentInventoryFromInventoryQueryResponse.AgentInventorySummary;
            AgentInventoryExists = true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference AgentIsConfiguredCondition1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference RecordFoundCondition1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            this.SendInventoryRecordModifiedEvent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.GenerateAgentInventoryModifiedEventPayload = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity();
            this.SetAgentInventorySummaryFromCreatedRecord = new System.Workflow.Activities.CodeActivity();
            this.CheckAndSetNewAgentInventoryFinalised = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetAgentInventoryFinalisedActivity();
            this.CreateAgentInventoryFromInventoryQueryResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateAgentInventoryFromInventoryQueryResponseActivity();
            this.AgentIsConfigured = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsAgentConfigured = new System.Workflow.Activities.IfElseActivity();
            this.LookupConfiguredAgent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupConfiguredBadgeActivity();
            this.PublishAgentInventoryModifiedEvent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CreateAgentInventoryModifiedEventPayload = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity();
            this.SetAgentInventorySummary = new System.Workflow.Activities.CodeActivity();
            this.CheckAndSetExistingAgentInventoryFinalised = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetAgentInventoryFinalisedActivity();
            this.UpdateAgentInventoryFromInventoryQueryResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateAgentInventoryFromInventoryQueryResponseActivity();
            this.RecordNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsRecordFound = new System.Workflow.Activities.IfElseActivity();
            this.FindAgentInventoryRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity();

            this.SendInventoryRecordModifiedEvent.EventName = "agentInventoryModified";
            this.SendInventoryRecordModifiedEvent.Name = "SendInventoryRecordModifiedEvent";
            activitybind9.Name = "GenerateAgentInventoryModifiedEventPayload";
            activitybind9.Path = "PayLoad";
            this.SendInventoryRecordModifiedEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            activitybind10.Name = "CreateAgentInventoryFromInventoryQueryResponse";
            activitybind10.Path = "AgentInventorySummary";
            this.GenerateAgentInventoryModifiedEventPayload.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.GenerateAgentInventoryModifiedEventPayload.MessageType = "CUKFSAFSA";
            this.GenerateAgentInventoryModifiedEventPayload.Name = "GenerateAgentInventoryModifiedEventPayload";
            this.GenerateAgentInventoryModifiedEventPayload.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            activitybind11.Name = "CreateAgentInventoryFromInventoryQueryResponse";
            activitybind11.Path = "AgentInventorySummary";
            this.SetAgentInventorySummaryFromCreatedRecord.Name = "SetAgentInventorySummaryFromCreatedRecord";
            this.SetAgentInventorySummaryFromCreatedRecord.ExecuteCode += new System.EventHandler(this.SetInventorySummaryFromNewRecord);
            this.CheckAndSetNewAgentInventoryFinalised.Name = "CheckAndSetNewAgentInventoryFinalised";
            this.CheckAndSetNewAgentInventoryFinalised.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetAgentInventoryFinalisedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.CreateAgentInventoryFromInventoryQueryResponse.Name = "CreateAgentInventoryFromInventoryQueryResponse";
            activitybind13.Name = "LookupConfiguredAgent";
            activitybind13.Path = "BadgeSummary";
            activitybind14.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind14.Path = "InventoryQueryResponse";
            this.CreateAgentInventoryFromInventoryQueryResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateAgentInventoryFromInventoryQueryResponseActivity.BadgeBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.CreateAgentInventoryFromInventoryQueryResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateAgentInventoryFromInventoryQueryResponseActivity.InventoryQueryResponseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.AgentIsConfigured.Activities.Add(this.CreateAgentInventoryFromInventoryQueryResponse);
            this.AgentIsConfigured.Activities.Add(this.CheckAndSetNewAgentInventoryFinalised);
            this.AgentIsConfigured.Activities.Add(this.SetAgentInventorySummaryFromCreatedRecord);
            this.AgentIsConfigured.Activities.Add(this.GenerateAgentInventoryModifiedEventPayload);
            this.AgentIsConfigured.Activities.Add(this.SendInventoryRecordModifiedEvent);
            AgentIsConfiguredCondition1.ConditionName = "AgentIsConfigured";
            this.AgentIsConfigured.Condition = AgentIsConfiguredCondition1;
            this.AgentIsConfigured.Name = "AgentIsConfigured";
            this.IsAgentConfigured.Activities.Add(this.AgentIsConfigured);
            this.IsAgentConfigured.Name = "IsAgentConfigured";
            activitybind2.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind2.Path = "InventoryQueryResponse.Consignments[0].NominatedAgentCode";
            this.LookupConfiguredAgent.Name = "LookupConfiguredAgent";
            this.LookupConfiguredAgent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupConfiguredBadgeActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));

            this.SetAgentInventorySummary.Name = "SetAgentInventorySummary";
            this.SetAgentInventorySummary.ExecuteCode += new System.EventHandler(this.SetInventorySummaryFromExistingRecord);

            this.PublishAgentInventoryModifiedEvent.EventName = "agentInventoryModified";
            this.PublishAgentInventoryModifiedEvent.Name = "PublishAgentInventoryModifiedEvent";
            activitybind15.Name = "CreateAgentInventoryModifiedEventPayload";
            activitybind15.Path = "PayLoad";
            this.PublishAgentInventoryModifiedEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            activitybind16.Name = "UpdateAgentInventoryFromInventoryQueryResponse";
            activitybind16.Path = "AgentInventorySummary";
            this.CreateAgentInventoryModifiedEventPayload.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CreateAgentInventoryModifiedEventPayload.MessageType = "CUKFSAFSA";
            this.CreateAgentInventoryModifiedEventPayload.Name = "CreateAgentInventoryModifiedEventPayload";
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            activitybind17.Name = "FindAgentInventoryRecord";
            activitybind17.Path = "AgentInventorySummary";
            this.CheckAndSetExistingAgentInventoryFinalised.Name = "CheckAndSetExistingAgentInventoryFinalised";
            this.CheckAndSetExistingAgentInventoryFinalised.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetAgentInventoryFinalisedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            activitybind18.Name = "FindAgentInventoryRecord";
            activitybind18.Path = "AgentInventorySummary";
            activitybind19.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind19.Path = "InventoryQueryResponse";
            activitybind1.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind1.Path = "EdiMessage";
            this.UpdateAgentInventoryFromInventoryQueryResponse.Name = "UpdateAgentInventoryFromInventoryQueryResponse";
            this.UpdateAgentInventoryFromInventoryQueryResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateAgentInventoryFromInventoryQueryResponseActivity.InventoryQueryResponseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.UpdateAgentInventoryFromInventoryQueryResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateAgentInventoryFromInventoryQueryResponseActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.UpdateAgentInventoryFromInventoryQueryResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateAgentInventoryFromInventoryQueryResponseActivity.EdiMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.RecordNotFound.Activities.Add(this.LookupConfiguredAgent);
            this.RecordNotFound.Activities.Add(this.IsAgentConfigured);
            this.RecordNotFound.Name = "RecordNotFound";
            this.RecordFound.Activities.Add(this.UpdateAgentInventoryFromInventoryQueryResponse);
            this.RecordFound.Activities.Add(this.CheckAndSetExistingAgentInventoryFinalised);
            this.RecordFound.Activities.Add(this.SetAgentInventorySummary);
            this.RecordFound.Activities.Add(this.CreateAgentInventoryModifiedEventPayload);
            this.RecordFound.Activities.Add(this.PublishAgentInventoryModifiedEvent);
            RecordFoundCondition1.ConditionName = "AgentInventoryFound";
            this.RecordFound.Condition = RecordFoundCondition1;
            this.RecordFound.Name = "RecordFound";
            this.IsRecordFound.Activities.Add(this.RecordFound);
            this.IsRecordFound.Activities.Add(this.RecordNotFound);
            this.IsRecordFound.Name = "IsRecordFound";
            activitybind4.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind4.Path = "InventoryQueryResponse.Consignments[0].NominatedAgentCode";
            activitybind5.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind5.Path = "InventoryQueryResponse.Consignments[0].LocationIataCode";
            activitybind6.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind6.Path = "InventoryQueryResponse.Consignments[0].AirWaybillPrefix";
            activitybind7.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind7.Path = "InventoryQueryResponse.Consignments[0].AirWaybillHouse";
            activitybind8.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind8.Path = "InventoryQueryResponse.Consignments[0].AirWaybillMaster";
            this.FindAgentInventoryRecord.Name = "FindAgentInventoryRecord";
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AgentCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AirportCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AirWaybillPrefixProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.HouseAirWaybillNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.MasterAirWaybillNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            activitybind20.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind20.Path = "InventoryQueryResponse.Consignments[0].ShedCode";
            activitybind21.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            activitybind21.Path = "InventoryQueryResponse.Consignments[0].AirWaybillSplitReference";
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.ShedCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.SplitReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.Activities.Add(this.FindAgentInventoryRecord);
            this.Activities.Add(this.IsRecordFound);
            this.Name = "FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity";
            this.CanModifyActivities = false;

        }

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity SendInventoryRecordModifiedEvent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity GenerateAgentInventoryModifiedEventPayload;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishAgentInventoryModifiedEvent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity CreateAgentInventoryModifiedEventPayload;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity FindAgentInventoryRecord;
        private System.Workflow.Activities.IfElseBranchActivity RecordNotFound;
        private System.Workflow.Activities.IfElseBranchActivity RecordFound;
        private System.Workflow.Activities.IfElseBranchActivity AgentIsConfigured;
        private System.Workflow.Activities.IfElseActivity IsAgentConfigured;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateAgentInventoryFromInventoryQueryResponseActivity CreateAgentInventoryFromInventoryQueryResponse;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupConfiguredBadgeActivity LookupConfiguredAgent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateAgentInventoryFromInventoryQueryResponseActivity UpdateAgentInventoryFromInventoryQueryResponse;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetAgentInventoryFinalisedActivity CheckAndSetExistingAgentInventoryFinalised;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetAgentInventoryFinalisedActivity CheckAndSetNewAgentInventoryFinalised;
        private System.Workflow.Activities.CodeActivity SetAgentInventorySummaryFromCreatedRecord;
        private System.Workflow.Activities.CodeActivity SetAgentInventorySummary;
        private System.Workflow.Activities.IfElseActivity IsRecordFound;

        private class FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {

                var activity = obj as FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType,
                                      obj.GetType(),
                                      typeof(FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                //Activitiy is bound to a hosting activity
                if (activity.Parent != null)
                {
                    CheckInventoryQueryResponse(activity, errors);
                }


                return errors;
            }

            private static void CheckInventoryQueryResponse(FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity activity, ValidationErrorCollection errors)
            {
                var bindingInventoryQueryResponse = activity.GetBinding(InventoryQueryResponseProperty);
                if (bindingInventoryQueryResponse == null)
                {
                    //InventoryQueryResponse is not bound
                    string memberNameMessage = activity.GetMemberName(x => x.InventoryQueryResponse);
                    var errorMessage = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBound, memberNameMessage),
                        5001,
                        false,
                        memberNameMessage);

                    errors.Add(errorMessage);
                }
            }
        }
    }
}
