using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(FinaliseInventoryLinkedDeclarationActivityValidator))]
    public class FinaliseInventoryLinkedDeclarationActivity : SequenceActivity
    {
        #region Dependency properties
        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FinaliseInventoryLinkedDeclarationActivity>(x => x.AgentInventorySummary), typeof(BusinessObjectSummary), typeof(FinaliseInventoryLinkedDeclarationActivity));
        public static readonly DependencyProperty DeclarationStatusProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FinaliseInventoryLinkedDeclarationActivity>(x => x.DeclarationStatus), typeof(CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum), typeof(FinaliseInventoryLinkedDeclarationActivity));
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FinaliseInventoryLinkedDeclarationActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(FinaliseInventoryLinkedDeclarationActivity));
        #endregion

        private NotifyDataWarehouseOfUpdatedDeclarationActivity NotifyDataWarehouseOfUpdatedDeclaration;
        private SetDeclarationStatusActivity SetDeclarationStatus;
        private GetInventoryLinkedDeclarationActivity FindInventoryLinkedDeclaration;
        private IfElseBranchActivity InventoryLinkedDeclarationFound;
        private IfElseActivity CheckDeclarationFound;
        private FinaliseDeclarationActivity SetDeclarationFinalised;

        #region Contained Types
        private class FinaliseInventoryLinkedDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                FinaliseInventoryLinkedDeclarationActivity activity = obj as FinaliseInventoryLinkedDeclarationActivity;
                if (activity == null)
                    throw new System.InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FinaliseInventoryLinkedDeclarationActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                }

                return errors;
            }

            private static void CheckAgentInventorySummary(FinaliseInventoryLinkedDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.AgentInventorySummary);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
        #endregion

        public BusinessObjectSummary AgentInventorySummary
        {
            get
            {
                return (BusinessObjectSummary)this.GetValue(AgentInventorySummaryProperty);
            }
            set
            {
                this.SetValue(AgentInventorySummaryProperty, value);
            }
        }

        public DeclarationStatusEnum DeclarationStatus
        {
            get
            {
                return (DeclarationStatusEnum)this.GetValue(DeclarationStatusProperty);
            }
            set
            {
                this.SetValue(DeclarationStatusProperty, value);
            }
        }

        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return this.FindInventoryLinkedDeclaration.DeclarationSummary;
            }
        }

        public FinaliseInventoryLinkedDeclarationActivity()
        {
            this.InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            this.NotifyDataWarehouseOfUpdatedDeclaration = new NotifyDataWarehouseOfUpdatedDeclarationActivity();
            this.SetDeclarationStatus = new SetDeclarationStatusActivity();
            this.SetDeclarationFinalised = new FinaliseDeclarationActivity();
            this.InventoryLinkedDeclarationFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckDeclarationFound = new System.Workflow.Activities.IfElseActivity();
            this.FindInventoryLinkedDeclaration = new GetInventoryLinkedDeclarationActivity();
            // activitybind3
            activitybind3.Name = "FindInventoryLinkedDeclaration";
            activitybind3.Path = "DeclarationSummary";
            // NotifyDataWarehouseOfUpdatedDeclaration
            this.NotifyDataWarehouseOfUpdatedDeclaration.Name = "NotifyDataWarehouseOfUpdatedDeclaration";
            this.NotifyDataWarehouseOfUpdatedDeclaration.SetBinding(NotifyDataWarehouseOfUpdatedDeclarationActivity.DeclarationSummaryProperty, activitybind3);
            // activitybind4
            activitybind4.Name = "FinaliseInventoryLinkedDeclarationActivity";
            activitybind4.Path = "DeclarationStatus";
            // activitybind5
            activitybind5.Name = "FindInventoryLinkedDeclaration";
            activitybind5.Path = "DeclarationSummary";
            // SetDeclarationStatus
            this.SetDeclarationStatus.Name = "SetDeclarationStatus";
            this.SetDeclarationStatus.SetBinding(SetDeclarationStatusActivity.DeclarationSummaryProperty, activitybind5);
            this.SetDeclarationStatus.SetBinding(SetDeclarationStatusActivity.DeclarationStatusEnumProperty, activitybind4);
            // activitybind8
            activitybind8.Name = "FindInventoryLinkedDeclaration";
            activitybind8.Path = "DeclarationSummary";
            // SetDeclarationFinalised
            this.SetDeclarationFinalised.DeferFinalisation = false;
            this.SetDeclarationFinalised.Name = "SetDeclarationFinalised";
            this.SetDeclarationFinalised.SetBinding(FinaliseDeclarationActivity.DeclarationSummaryProperty, activitybind8);
            // InventoryLinkedDeclarationFound
            this.InventoryLinkedDeclarationFound.Activities.Add(this.SetDeclarationFinalised);
            this.InventoryLinkedDeclarationFound.Activities.Add(this.SetDeclarationStatus);
            this.InventoryLinkedDeclarationFound.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclaration);
            ruleconditionreference1.ConditionName = "DeclarationWasFound";
            this.InventoryLinkedDeclarationFound.Condition = ruleconditionreference1;
            this.InventoryLinkedDeclarationFound.Name = "InventoryLinkedDeclarationFound";
            // CheckDeclarationFound
            this.CheckDeclarationFound.Activities.Add(this.InventoryLinkedDeclarationFound);
            this.CheckDeclarationFound.Name = "CheckDeclarationFound";
            // activitybind2
            activitybind2.Name = "FinaliseInventoryLinkedDeclarationActivity";
            activitybind2.Path = "AgentInventorySummary";
            // FindInventoryLinkedDeclaration
            this.FindInventoryLinkedDeclaration.Name = "FindInventoryLinkedDeclaration";
            this.FindInventoryLinkedDeclaration.SetBinding(GetInventoryLinkedDeclarationActivity.AgentInventorySummaryProperty, activitybind2);
            // FinaliseInventoryLinkedDeclarationActivity
            this.Activities.Add(this.FindInventoryLinkedDeclaration);
            this.Activities.Add(this.CheckDeclarationFound);
            this.Name = "FinaliseInventoryLinkedDeclarationActivity";
            this.CanModifyActivities = false;
        }
    }
}
