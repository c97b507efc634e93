using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job {
    [ActivityValidator(typeof(GetDeclarationsFromJobHeaderActivityValidator))]
    public class GetDeclarationsFromJobHeaderActivity : Activity {

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetDeclarationsFromJobHeaderActivity>(x => x.JobSummary), typeof(BusinessObjectSummary), typeof(GetDeclarationsFromJobHeaderActivity));

        public BusinessObjectSummary JobSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(GetDeclarationsFromJobHeaderActivity.JobSummaryProperty);
            }
            set
            {
                SetValue(GetDeclarationsFromJobHeaderActivity.JobSummaryProperty, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid[] declarationRecords;

        public Guid[] DeclarationRecords
        {
            get
            {
                return this.declarationRecords;
            }
            private set
            {
                this.declarationRecords = value;
            }
        }

        public GetDeclarationsFromJobHeaderActivity() {
            InitializeComponent();
        }

        /// <summary>
        /// Loads and executes the Activity
        /// </summary>
        /// <param name="executionContext">The IServiceProvider used to access Runtime Services.</param>
        /// <returns>A <see cref="ActivityExecutionStatus"/> value that represents the execution status of the Activity.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            #region Contract

            Guard.Check.PropertyNotNull(JobSummary, this.GetMemberName(x => x.JobSummary));

            #endregion

            try {
                Logger.DebugFormat("Activity is: {0}", Name);

                var pm = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("Fetching JobHeader object");
                var job = JobSummary.GetBusinessObject(pm) as JobHeader;
                Guard.Check.ValidBusinessObject<JobHeader>(job);

                this.DeclarationRecords = job.Declarations.Where(declaration => !declaration.IsDeleted).Select(declaration => declaration.DeclarationID).ToArray();
                Logger.DebugFormat("Number of declarations is: {0}", this.DeclarationRecords.Length);
            }
            catch (Exception exception) {
                Logger.Error("Exception occured while executing activity", exception);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent() {
            this.Name = "GetDeclarationsFromJobHeaderActivity";
        }

        #region ActivityValidator

        private class GetDeclarationsFromJobHeaderActivityValidator : ActivityValidator {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
                var activity = obj as GetDeclarationsFromJobHeaderActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetDeclarationsFromJobHeaderActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null) {
                    CheckJobSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckJobSummary(GetDeclarationsFromJobHeaderActivity activity, ValidationErrorCollection errors) {
                if (activity.JobSummary == null && activity.GetBinding(GetDeclarationsFromJobHeaderActivity.JobSummaryProperty) == null) {
                    var propertyName = activity.GetMemberName(x => x.JobSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
