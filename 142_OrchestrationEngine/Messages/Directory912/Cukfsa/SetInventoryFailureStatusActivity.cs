/*
 * Marks an agent inventory and its declaration as failed in a single workflow step. The sequence
 * runs two child activities in a fixed order: first it sets the inventory status to
 * InventoryFailure, then it sets the declaration status to InventoryFailure. Each child reads its
 * target through an ActivityBind to this activity's AgentInventorySummary or DeclarationSummary
 * property. A nested validator makes sure both properties are bound whenever the activity sits
 * inside a parent workflow.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.Activities;


    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres;

    /// <summary>
    /// The validator runs when the workflow is validated or compiled, so an unbound summary is
    /// reported before the workflow ever runs.
    /// </summary>
    [ActivityValidator(typeof(SetInventoryFailureStatusActivity.SetInventoryFailureStatusActivityValidator))]
    public class SetInventoryFailureStatusActivity: SequenceActivity
    {
        /// <summary>
        /// This is a dependency property rather than a plain field, so that a parent can bind it
        /// with ActivityBind; the registered name comes from the property chosen by the lambda.
        /// </summary>
        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetInventoryFailureStatusActivity>(x => x.AgentInventorySummary), typeof(BusinessObjectSummary), typeof(SetInventoryFailureStatusActivity));

        /// <summary>
        /// This is registered in the same way as AgentInventorySummary, and the
        /// UpdateDeclarationStatus child binds to it.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetInventoryFailureStatusActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(SetInventoryFailureStatusActivity));


        /// <summary>
        /// InitializeComponent builds and wires both children; the inventory update is added before
        /// the declaration update, so it runs first.
        /// </summary>
        public SetInventoryFailureStatusActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer code binds both AgentInventory and BusinessObject of the inventory-status
        /// child to this one value.
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(SetInventoryFailureStatusActivity.AgentInventorySummaryProperty)));
            }
            set
            {
                base.SetValue(SetInventoryFailureStatusActivity.AgentInventorySummaryProperty, value);
            }
        }

        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(SetInventoryFailureStatusActivity.DeclarationSummaryProperty)));
            }
            set
            {
                base.SetValue(SetInventoryFailureStatusActivity.DeclarationSummaryProperty, value);
            }
        }


        /// <summary>
        /// This validator checks that both summary properties are bound.
        /// </summary>
        private class SetInventoryFailureStatusActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SetInventoryFailureStatusActivity activity = obj as SetInventoryFailureStatusActivity;

                // Any other type reaching this validator means the attribute was placed on the
                // wrong class.
                if (activity == null)
                {
                    // Raise an exception here as this condition would indicate an inconsistent project build
                    throw new System.InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType
                            , obj.GetType()
                            , typeof(SetInventoryFailureStatusActivity)));
                }

                // The base errors are collected first, and the binding errors found below are
                // added to the same collection.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // When this activity is the root, as while its own definition is compiled, no
                // parent exists to supply bindings, so the checks are skipped.
                if (activity.Parent != null) // if we are not the ROOT activity
                {
                    CheckAgentInventoryId(activity, errors);
                    CheckDeclarationId(activity, errors);
                }

                return errors;
            }

            private static void CheckAgentInventoryId(SetInventoryFailureStatusActivity activity, ValidationErrorCollection errors)
            {
                // GetBinding returns null unless an ActivityBind is set, so a value assigned
                // directly with SetValue still produces this error.
                if (activity.GetBinding(SetInventoryFailureStatusActivity.AgentInventorySummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.AgentInventorySummary);

                    // The false argument makes this an error rather than a warning, and the member
                    // name lets the designer point to the offending property.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);

                    errors.Add(error);
                }
            }

            private static void CheckDeclarationId(SetInventoryFailureStatusActivity activity, ValidationErrorCollection errors)
            {
                // This check mirrors CheckAgentInventoryId, but for DeclarationSummary.
                if (activity.GetBinding(SetInventoryFailureStatusActivity.DeclarationSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DeclarationSummary);
                    
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);

                    errors.Add(error);
                }
            }
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateDeclarationStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity();
            this.SetInventoryFailureStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity();
            // 
            // UpdateDeclarationStatus
            // 
            activitybind7.Name = "SetInventoryFailureStatusActivity";
            activitybind7.Path = "DeclarationSummary";
            this.UpdateDeclarationStatus.DeclarationStatus = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.InventoryFailure;
            this.UpdateDeclarationStatus.Name = "UpdateDeclarationStatus";
            this.UpdateDeclarationStatus.TerminateWorkflow = false;
            this.UpdateDeclarationStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity.DeclarationProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // SetInventoryFailureStatus
            // 
            activitybind8.Name = "SetInventoryFailureStatusActivity";
            activitybind8.Path = "AgentInventorySummary";
            activitybind9.Name = "SetInventoryFailureStatusActivity";
            activitybind9.Path = "AgentInventorySummary";
            this.SetInventoryFailureStatus.InventoryStatus = CYRETIX.Sequoia.DirectDataAccess.InventoryStatusEnum.InventoryFailure;
            this.SetInventoryFailureStatus.Name = "SetInventoryFailureStatus";
            this.SetInventoryFailureStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.AgentInventoryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.SetInventoryFailureStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.BusinessObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // SetInventoryFailureStatusActivity
            // 
            this.Activities.Add(this.SetInventoryFailureStatus);
            this.Activities.Add(this.UpdateDeclarationStatus);
            this.Name = "SetInventoryFailureStatusActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity UpdateAgentInventoryStatus;

        /// <summary>
        /// This child runs first and writes InventoryStatusEnum.InventoryFailure to the bound
        /// inventory.
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity SetInventoryFailureStatus;

        /// <summary>
        /// This child runs second and writes DeclarationStatusEnum.InventoryFailure to the bound
        /// declaration.
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity UpdateDeclarationStatus;
    }
}
