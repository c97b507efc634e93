using System;
using System.Globalization;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    #region [Validator]

    /// <summary>
    /// Validates <see cref="ResetDeclarationJobTaskActivity"/> objects.
    /// </summary>
    class ResetDeclarationJobTaskActivityValidator : ActivityValidator
    {
        public override ValidationErrorCollection ValidateProperties(
            ValidationManager manager,
            object obj)
        {
            var activity = obj as ResetDeclarationJobTaskActivity;
            if (null == activity)
                throw new InvalidOperationException(
                    string.Format(
                    WorkflowStringResources.InvalidActivityType,
                    obj.GetType(),
                    typeof(ResetDeclarationJobTaskActivity)));

            var errors = base.ValidateProperties(manager, obj);
            if (null != activity.Parent)
            {
                CheckDeclarationBusinessObjectSummary(activity, errors);
            }

            return errors;
        }


        private static void CheckDeclarationBusinessObjectSummary(
            ResetDeclarationJobTaskActivity activity,
            ValidationErrorCollection errors)
        {
            // The DeclarationBusinessObjectSummary property must be bound or not null
            if (null == activity.DeclarationBusinessObjectSummary && null == activity.GetBinding(ResetDeclarationJobTaskActivity.DeclarationBusinessObjectSummaryProperty))
            {
                var propertyName = ExtentionMethods.GetMemberName<ResetDeclarationJobTaskActivity, BusinessObjectSummary>(activity, x => x.DeclarationBusinessObjectSummary);
                var error = new ValidationError(
                    String.Format(CultureInfo.CurrentCulture, WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                    5001,
                    false,
                    propertyName
                );
                errors.Add(error);
            }


        }

    }
    #endregion

    #region [Activity]

    /// <summary>
    /// Resets the job task of the specfied DeclarationBusinessObjectSummary.
    /// </summary>
    [ActivityValidator(typeof(ResetDeclarationJobTaskActivityValidator))]
    public class ResetDeclarationJobTaskActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// To summary for property  DeclarationBusinessObjectSummary.
        /// </summary>
        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<ResetDeclarationJobTaskActivity>(x => x.DeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(ResetDeclarationJobTaskActivity));
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "ResetDeclarationJobTaskActivity";
        }
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return ((BusinessObjectSummary)(this.GetValue(DeclarationBusinessObjectSummaryProperty)));
            }
            set
            {
                this.SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the job task was updated.
        /// </summary>
        /// <value><c>true</c> if this job task was updated; otherwise, <c>false</c>.</value>
        public bool JobUpdated { get; private set; }

        /// <summary>
        /// Gets the job task.
        /// </summary>
        /// <value>The job task.</value>
        public BusinessObjectSummary JobSummary { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetDeclarationJobTaskActivity"/> class.
        /// </summary>
        public ResetDeclarationJobTaskActivity()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(this.DeclarationBusinessObjectSummary, this.GetMemberName(x => x.DeclarationBusinessObjectSummary));
            Logger.DebugFormat("Activity is: {0}", this.Name);
            try
            {
                var pm = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationBusinessObjectSummary.Id);
                var declaration = DeclarationBusinessObjectSummary.GetBusinessObject(pm) as Declaration;
                Guard.Check.ValidBusinessObject<Declaration>(declaration);

                if (declaration.JobHeader.IsBusinessObjectNull())
                    return ActivityExecutionStatus.Closed;

                Logger.Debug("Found a job, now looking for a task");
                var jobHeader = declaration.JobHeader;
                var task = declaration.JobTaskStatus;
                if (task.IsBusinessObjectNull())
                    return ActivityExecutionStatus.Closed;

                Logger.DebugFormat(
                    "Updating task with ID: {0}, removing link to Declaration ID: {1}",
                    task.JobTaskStatusID,
                    declaration.DeclarationID);
                task.Declaration = pm.GetNullEntity<Declaration>(); // Severs link
                task.IsCompleted = false;

                Logger.DebugFormat(
                    "Adding a new Declaration JobTaskStatus with TaskKey [{0}]",
                    task.JobTask.TaskKey);
                jobHeader.AddTask(task.JobTask.TaskKey);

                Logger.DebugFormat(
                    "Deleting Declaration JobTaskStatus [{0}]",
                    task.JobTaskStatusID);
                task.Delete();

                pm.SaveChanges();

                // Set job as modified
                Logger.Debug("About to create data context");
                var dataContext = DirectDataAccessFactory.Create();
                Logger.Debug("About to get job header data row");
                var dataRow = dataContext.JobHeader(jobHeader.JobHeaderID);
                dataRow.ModifiedOn(DateTime.Now).Update();
                Logger.Debug("About to do save changes");
                dataContext.SaveChanges();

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
    }
    #endregion

}
