using System;
using System.CodeDom;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    /// <summary>
    /// This is a workflow activity that will update the modified date of the declaration's job (found via the job header).
    /// </summary>
    [ActivityValidatorAttribute(typeof (UpdateJobTaskFromDeclarationActivityValidator))]
    public class UpdateJobTaskFromDeclarationActivity : Activity
    {
        /// <summary>
        /// Gets or sets the declaration business object summary.
        /// </summary>
        /// <value>
        /// The declaration business object summary.
        /// </value>
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary) GetValue(DeclarationBusinessObjectSummaryProperty);
            }
            set
            {
                SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        ///<summary>
        /// Gets a value indicating whether [job updated].
        ///</summary>
        ///<value><c>true</c> if [job updated]; otherwise, <c>false</c>.</value>
        public bool JobUpdated { get; private set; }

        ///<summary>
        /// Gets the job summary.
        ///</summary>
        ///<value>The job summary.</value>
        public BusinessObjectSummary JobSummary { get; private set; }

        /// <summary>
        /// <see cref="DeclarationBusinessObjectSummary"/>
        /// </summary>
        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateJobTaskFromDeclarationActivity>(x => x.DeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(UpdateJobTaskFromDeclarationActivity));

        ///<summary>
        /// Initializes a new instance of the <see cref="UpdateJobTaskFromDeclarationActivity"/> class.
        ///</summary>
        public UpdateJobTaskFromDeclarationActivity()
        {
            InitializeComponent();
        }

        ///<summary>
        /// Executes the activity.
        ///</summary>
        ///<param name="executionContext">The execution context.</param>
        ///<returns>The execution status of the activity. <see cref="ActivityExecutionStatus"/></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationBusinessObjectSummary, this.GetMemberName(x => x.DeclarationBusinessObjectSummary));
            Logger.DebugFormat("Activity is: {0}", Name);
            try
            {
                var manager = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationBusinessObjectSummary.Id);
                var declaration = DeclarationBusinessObjectSummary.GetBusinessObject(manager) as Declaration;
                Guard.Check.ValidBusinessObject<Declaration>(declaration);

                if (declaration.JobHeader.IsBusinessObjectNull())
                {
                    return ActivityExecutionStatus.Closed;
                }

                Logger.Debug("Found a job, now looking for a task");
                var jobHeader = declaration.JobHeader;

                Logger.Debug("About to create data context");
                var context = DirectDataAccessFactory.Create();

                Logger.Debug("About to get job header data row");
                var jobHeaderDataRow = context.JobHeader(jobHeader.JobHeaderID);

                jobHeaderDataRow.ModifiedOn(DateTime.Now).Update();

                Logger.Debug("About to do save changes");
                context.SaveChanges();

                JobUpdated = true;
                JobSummary = BusinessObjectSummary.Create(jobHeader);

            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        #region InitializeComponent

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "UpdateJobTaskFromDeclarationActivity";
        }

        #endregion

        #region ValidatorAttribute

        class UpdateJobTaskFromDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateJobTaskFromDeclarationActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateJobTaskFromDeclarationActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckDeclarationBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationBusinessObjectSummary(UpdateJobTaskFromDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    var parameterName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, parameterName), 5001, false, parameterName);
                    // Add the ValidationError to the ValidationErrorCollection  
                    errors.Add(error);
                }
            }
        }

        #endregion

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
