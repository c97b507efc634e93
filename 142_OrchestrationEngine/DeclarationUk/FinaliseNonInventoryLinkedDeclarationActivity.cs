using System;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// This activity is called to process a nfz CUSRES for a declaration that is not linked to an Inventory Count.
    /// 
    /// At a high level, this activity will:
    ///     1. Determine if the declaration can be finalised
    ///     2. Finalise the declaration with QUASALIX if the above check passes
    /// </summary>
    [ActivityValidator(typeof(FinaliseNonInventoryLinkedDeclarationActivity.FinaliseNonInventoryLinkedDeclarationActivityValidator))]
    public class FinaliseNonInventoryLinkedDeclarationActivity : SequenceActivity
    {
        #region Activities

        private DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity DetermineIfNonInventoryLinkedDeclarationCanBeFinalised;
        private IfElseBranchActivity NonInventoryLinkedDeclarationCanBeFinalised;
        private IfElseActivity CheckDeclarationCanBeFinalised;
        private FinaliseDeclarationActivity FinaliseDeclaration;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// The EDI messsage that corresponds to the received CUSRES.
        /// Note, this is the Messaging Layer representation of the EDI message, not the XML.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FinaliseNonInventoryLinkedDeclarationActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(FinaliseNonInventoryLinkedDeclarationActivity));
        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage)(base.GetValue(SourceMessageProperty))); }
            set { base.SetValue(SourceMessageProperty, value); }
        }

        /// <summary>
        /// The BusinessObjectSummary that contains minimal details of the declaration.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FinaliseNonInventoryLinkedDeclarationActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(FinaliseNonInventoryLinkedDeclarationActivity));
        public BusinessObjectSummary DeclarationSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(DeclarationSummaryProperty))); }
            set { base.SetValue(DeclarationSummaryProperty, value); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public FinaliseNonInventoryLinkedDeclarationActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Activity Metadata

        /// <summary>
        /// Creates the child activities and binds them to this activity's properties.
        /// </summary> 
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            this.FinaliseDeclaration = new FinaliseDeclarationActivity();
            this.NonInventoryLinkedDeclarationCanBeFinalised = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckDeclarationCanBeFinalised = new System.Workflow.Activities.IfElseActivity();
            this.DetermineIfNonInventoryLinkedDeclarationCanBeFinalised = new DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "FinaliseNonInventoryLinkedDeclarationActivity";
            activitybind1.Path = "DeclarationSummary";
            // 
            // FinaliseDeclaration
            // 
            this.FinaliseDeclaration.DeferFinalisation = true;
            this.FinaliseDeclaration.Name = "FinaliseDeclaration";
            this.FinaliseDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.FinaliseDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // NonInventoryLinkedDeclarationCanBeFinalised
            // 
            this.NonInventoryLinkedDeclarationCanBeFinalised.Activities.Add(this.FinaliseDeclaration);
            ruleconditionreference1.ConditionName = "DeclarationCanBeFinalised";
            this.NonInventoryLinkedDeclarationCanBeFinalised.Condition = ruleconditionreference1;
            this.NonInventoryLinkedDeclarationCanBeFinalised.Name = "NonInventoryLinkedDeclarationCanBeFinalised";
            // 
            // CheckDeclarationCanBeFinalised
            // 
            this.CheckDeclarationCanBeFinalised.Activities.Add(this.NonInventoryLinkedDeclarationCanBeFinalised);
            this.CheckDeclarationCanBeFinalised.Name = "CheckDeclarationCanBeFinalised";
            // 
            // activitybind2
            // 
            activitybind2.Name = "FinaliseNonInventoryLinkedDeclarationActivity";
            activitybind2.Path = "DeclarationSummary";
            // 
            // DetermineIfNonInventoryLinkedDeclarationCanBeFinalised
            // 
            this.DetermineIfNonInventoryLinkedDeclarationCanBeFinalised.Name = "DetermineIfNonInventoryLinkedDeclarationCanBeFinalised";
            // 
            // activitybind3
            // 
            activitybind3.Name = "FinaliseNonInventoryLinkedDeclarationActivity";
            activitybind3.Path = "SourceMessage";
            this.DetermineIfNonInventoryLinkedDeclarationCanBeFinalised.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.DetermineIfNonInventoryLinkedDeclarationCanBeFinalised.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity.ReceivedCusresMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // FinaliseNonInventoryLinkedDeclarationActivity
            // 
            this.Activities.Add(this.DetermineIfNonInventoryLinkedDeclarationCanBeFinalised);
            this.Activities.Add(this.CheckDeclarationCanBeFinalised);
            this.Name = "FinaliseNonInventoryLinkedDeclarationActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        #region Validator

        private class FinaliseNonInventoryLinkedDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                var activity = obj as FinaliseNonInventoryLinkedDeclarationActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof(FinaliseNonInventoryLinkedDeclarationActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(FinaliseNonInventoryLinkedDeclarationActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                        5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckDeclarationSummary(FinaliseNonInventoryLinkedDeclarationActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                        5001, false, memberName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
