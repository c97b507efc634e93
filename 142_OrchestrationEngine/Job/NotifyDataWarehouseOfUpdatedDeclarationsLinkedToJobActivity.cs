namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.Runtime;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;

    /// <summary> 
    /// For each Declaration related to a job, send its information to the data warehouse,.
    /// </summary> 
    [ActivityValidator(typeof(NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivityValidator))]
    public class NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity : SequenceActivity
    {
        /// <summary>
        /// Index of declaration.
        /// </summary>
        private int m_DeclarationIndex;

        /// <summary>
        /// Identifies an instance of Declaration for which statistics has to be sent to the Data Warehouse.
        /// </summary>
        private BusinessObjectSummary declarationSummary;

        private NotifyDataWarehouseOfUpdatedDeclarationActivity NotifyDataWarehouseOfUpdatedDeclaration;

        private GetDeclarationsFromJobHeaderActivity GetDeclarationsAssociatedToJob;

        private IfElseBranchActivity DeclarationsAreAssociated;

        private IfElseActivity CheckDeclarationsAreAssociated;

        private WhileActivity WhileDeclarationsToProcess;

        /// <summary>
        /// The BusinessObjectSummaryProperty
        /// </summary>
        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity>(x => x.JobSummary), typeof(BusinessObjectSummary), typeof(NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity));

        /// <summary>
        /// Gets or sets the Job summary.
        /// </summary>
        /// <value>
        /// The Job summary.
        /// </value>
        public BusinessObjectSummary JobSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(JobSummaryProperty);
            }

            set
            {
                SetValue(JobSummaryProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Declaration identifier.
        /// </summary>
        /// <value>
        /// The Declaration identifier.
        /// </value>
        public BusinessObjectSummary CurrentDeclaration
        {
            get
            {
                return declarationSummary;
            }

            private set
            {
                declarationSummary = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity"/> class.
        /// </summary>
        public NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Check if declaration are available
        /// </summary>
        /// <param name="sender"> Oblject who sent event</param>
        /// <param name="e">Argument of the condition</param>
        private void CheckJobHasDeclarations(object sender, ConditionalEventArgs e)
        {
            e.Result = GetDeclarationsAssociatedToJob.DeclarationRecords != null && GetDeclarationsAssociatedToJob.DeclarationRecords.Length > 0;
        }

        /// <summary>
        /// Checks if the specified declaration is eligible for processing.
        /// </summary>
        /// <param name="sender"> Oblject who sent event</param>
        /// <param name="e">Argument of the condition</param>
        private void DeclarationRequiresProcessing(object sender, ConditionalEventArgs e)
        {
            e.Result = this.ProcessNextDeclaration();
        }

        /// <summary>
        /// Processes the next declaration.
        /// </summary>
        /// <returns>Whether the declaration can be processed.</returns>
        private bool ProcessNextDeclaration()
        {
            if (m_DeclarationIndex != GetDeclarationsAssociatedToJob.DeclarationRecords.Length)
            {
                // Pass the next DeclarationSummary object to the activity that will process it.
                CurrentDeclaration = BusinessObjectSummary.Create(
                    GetDeclarationsAssociatedToJob.DeclarationRecords[m_DeclarationIndex],
                    typeof(Declaration));
                m_DeclarationIndex++;

                return true;
            }

            return false;
        }

        /// <summary>
        /// InitializeComponent method.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            ActivityBind activityBind1 = new ActivityBind();
            CodeCondition whileActivityCondition = new CodeCondition();
            CodeCondition conditionCheckDeclarationsProcessing = new CodeCondition();
            ActivityBind activityBind2 = new ActivityBind();
            this.NotifyDataWarehouseOfUpdatedDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity();
            this.WhileDeclarationsToProcess = new System.Workflow.Activities.WhileActivity();
            this.DeclarationsAreAssociated = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckDeclarationsAreAssociated = new System.Workflow.Activities.IfElseActivity();
            this.GetDeclarationsAssociatedToJob = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetDeclarationsFromJobHeaderActivity();
            // 
            // activityBind1
            // 
            activityBind1.Name = "NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity";
            activityBind1.Path = "CurrentDeclaration";
            // 
            // NotifyDataWarehouseOfUpdatedDeclaration
            // 
            this.NotifyDataWarehouseOfUpdatedDeclaration.Name = "NotifyDataWarehouseOfUpdatedDeclaration";
            this.NotifyDataWarehouseOfUpdatedDeclaration.SetBinding(NotifyDataWarehouseOfUpdatedDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind1)));
            // 
            // WhileDeclarationsToProcess
            // 
            this.WhileDeclarationsToProcess.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclaration);
            whileActivityCondition.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.DeclarationRequiresProcessing);
            this.WhileDeclarationsToProcess.Condition = whileActivityCondition;
            this.WhileDeclarationsToProcess.Name = "WhileDeclarationsToProcess";
            // 
            // DeclarationsAreAssociated
            // 
            this.DeclarationsAreAssociated.Activities.Add(this.WhileDeclarationsToProcess);
            conditionCheckDeclarationsProcessing.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckJobHasDeclarations);
            this.DeclarationsAreAssociated.Condition = conditionCheckDeclarationsProcessing;
            this.DeclarationsAreAssociated.Name = "DeclarationsAreAssociated";
            // 
            // CheckDeclarationsAreAssociated
            // 
            this.CheckDeclarationsAreAssociated.Activities.Add(this.DeclarationsAreAssociated);
            this.CheckDeclarationsAreAssociated.Name = "CheckDeclarationsAreAssociated";
            // 
            // activityBind2
            // 
            activityBind2.Name = "NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity";
            activityBind2.Path = "JobSummary";
            // 
            // GetDeclarationsAssociatedToJob
            // 
            this.GetDeclarationsAssociatedToJob.Name = "GetDeclarationsAssociatedToJob";
            this.GetDeclarationsAssociatedToJob.SetBinding(
                    GetDeclarationsFromJobHeaderActivity.JobSummaryProperty,
                    ((System.Workflow.ComponentModel.ActivityBind)(activityBind2)));
            // 
            // NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity
            // 
            this.Activities.Add(this.GetDeclarationsAssociatedToJob);
            this.Activities.Add(this.CheckDeclarationsAreAssociated);
            this.Name = "NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity";
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Validator for NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity
        /// </summary>
        private class NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the activity properties
            /// </summary>
            /// <param name="manager">The validation manager</param>
            /// <param name="obj">The object to validate</param>
            /// <returns>A ValidationErrorCollection value that represents the validation errors, if any</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Don't perform activity specific checks if running using workflow designer
                if (activity.Parent != null)
                {
                    CheckJobSummary(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks that the job summary is not null or is bound.
            /// </summary>
            /// <param name="activity">Activity to validate</param>
            /// <param name="errors">Collection of validataion errors</param>
            private static void CheckJobSummary(NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity activity, ValidationErrorCollection errors)
            {
                if (activity.JobSummary == null && activity.GetBinding(JobSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.JobSummary);
                    ValidationError error = new ValidationError(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
