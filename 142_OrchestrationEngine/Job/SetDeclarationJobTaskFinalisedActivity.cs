namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    using global::CYRETIX.Common;
    using static global::CYRETIX.Common.Guard;
    using global::CYRETIX.Common.Logging;
    using global::CYRETIX.Sequoia.BusinessObjectModel;
    using global::CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using global::CYRETIX.Sequoia.Common.Resources;
    using global::CYRETIX.Sequoia.DirectDataAccess;
    using FensaFen.Persistence;
    using PostSharp.Aspects;

    /// <summary>
    /// Set JobTaskFinalised Activity, accepts a declaration summary and marks its job task as completed.
    /// </summary>
    [ActivityValidator(typeof(SetDeclarationJobTaskFinalisedActivity.SetDeclarationJobTaskFinalisedActivityValidator))]
    public class SetDeclarationJobTaskFinalisedActivity : Activity
    {
        /// <summary>
        /// Logger
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Declaration Summary Dependency Property
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetDeclarationJobTaskFinalisedActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(SetDeclarationJobTaskFinalisedActivity));

        /// <summary>
        /// Declaration Summary Dependency Property
        /// </summary>
        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
            }
            set
            {
                SetValue(DeclarationSummaryProperty, value);
            }
        }

        /// <summary>
        /// Setup the Activity
        /// </summary>
        public SetDeclarationJobTaskFinalisedActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Execute the Activity
        /// </summary>
        /// <param name="executionContext">Execution Context</param>
        /// <returns>Activity Status</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(DeclarationSummary, "DeclarationSummary");

            // retry up to 3 times after a deadlock
            for (int counter = 0; counter < 4;)
            {
                try
                {
                    // run the query
                    this.SetJobTaskCompleted();

                    // finished
                    break;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && counter < 3)
                    {
                        // increment counter and wait a short time before trying again
                        counter++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", counter);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", ex);
                        throw;
                    }
                }
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Marks the declaration's job task as completed.
        /// </summary>
        private void SetJobTaskCompleted()
        {
            Logger.Debug("About to create persistence manager connection");
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            Logger.Debug("About to get job header business object");
            var boDeclaration = DeclarationSummary.GetBusinessObject(manager) as Declaration;
            Check.ValidBusinessObject<Declaration>(boDeclaration);

            Guid jobTaskStatusId = boDeclaration.JobTaskStatus.JobTaskStatusID;

            if (jobTaskStatusId != Guid.Empty)
            {
                Logger.Debug("About to create data context");
                DataContext myDataContext = DirectDataAccessFactory.Create();

                Logger.Debug("About to update job task");
                myDataContext.JobTaskStatus(jobTaskStatusId).IsCompleted(true).CompletedOn(DateTime.Now).Update();

                Logger.Debug("About to save changes");
                myDataContext.SaveChanges();
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "SetJobTaskFinalisedActivity";
        }

        /// <summary>
        /// Validator for the Activity
        /// </summary>
        private class SetDeclarationJobTaskFinalisedActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validate the Activity
            /// </summary>
            /// <param name="manager">Validation Manager</param>
            /// <param name="obj">Object being validated</param>
            /// <returns>Returns the activity</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SetDeclarationJobTaskFinalisedActivity activity = obj as SetDeclarationJobTaskFinalisedActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetDeclarationJobTaskFinalisedActivity)));
                }

                var validationErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckJobHeaderSummary(activity, validationErrors);
                }

                return validationErrors;
            }

            /// <summary>
            /// Check that the declaration summary has been set
            /// </summary>
            /// <param name="activity">Activity to check</param>
            /// <param name="errors">Errors collection, if the check fails an error will be added</param>
            private static void CheckJobHeaderSummary(SetDeclarationJobTaskFinalisedActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.DeclarationSummary);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
