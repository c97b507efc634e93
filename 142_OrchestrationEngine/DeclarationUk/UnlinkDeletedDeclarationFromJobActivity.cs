/*
 * Detaches a deleted declaration from its job and reopens that job's air customs-action tasks.
 * Execute requires DeclarationSummary, loads the declaration through a new persistence manager,
 * and stops without changes unless the declaration exists, is deleted and has a job header. It
 * then resets matching task statuses, removes the declaration from the job header and commits
 * everything in one SaveChanges call. Failures are logged and rethrown. The nested validator
 * requires the summary to be either set or bound.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof (UnlinkDeletedDeclarationFromJobActivityValidator))]
    public class UnlinkDeletedDeclarationFromJobActivity : Activity
    {
        [field: NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName((UnlinkDeletedDeclarationFromJobActivity x) => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(UnlinkDeletedDeclarationFromJobActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(DeclarationSummaryProperty)));
            }
            set
            {
                base.SetValue(DeclarationSummaryProperty, value);
            }
        }

        public UnlinkDeletedDeclarationFromJobActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Fails before any data access when no summary was supplied.
            Check.PropertyNotNull(DeclarationSummary, Utilities.GetMemberName((UnlinkDeletedDeclarationFromJobActivity x) => x.DeclarationSummary));

            try
            {
                // The same instance loads the declaration and performs the save, so the edits
                // below are committed through it.
                var persistenceService = new BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationSummary.Id);
                // A summary that resolves to some other kind of object becomes null here because
                // of the as cast.
                var declaration = DeclarationSummary.GetBusinessObject(persistenceService) as Declaration;
                // Order matters: the declaration is tested before IsDeleted and JobHeader are
                // read, and each later test runs only if the earlier ones pass.
                if (BusinessObjectFunctions.IsBusinessObjectNull(declaration) || !declaration.IsDeleted || BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
                {
                    Logger.Debug("Nothing to see here");
                    return ActivityExecutionStatus.Closed;
                }

                // Exact, case-sensitive match on two task keys, one for exports and one for
                // imports; every other task on the job is left as it is.
                var jobTaskStatuses = declaration.JobHeader.JobTaskStatuses.Where(jobTaskStatus => jobTaskStatus.JobTask.TaskKey == "jobTask://exports.air.customsAction" || jobTaskStatus.JobTask.TaskKey == "jobTask://imports.air.customsAction");
                foreach (var jobTaskStatus in jobTaskStatuses)
                {
                    // Each matching task is marked not completed, its completion time cleared and
                    // its modified time stamped with local time.
                    jobTaskStatus.IsCompleted = false;
                    jobTaskStatus.CompletedOn = default(DateTime?);
                    jobTaskStatus.ModifiedOn = DateTime.Now;
                }
                declaration.JobHeader.ModifiedOn = DateTime.Now;
                // The association is removed only after the tasks are reset; nothing is persisted
                // until the single save below.
                declaration.JobHeader.RemoveAssociationToDeclaration(declaration);
                declaration.ModifiedOn = DateTime.Now;
                Logger.Debug("Updating values of Declaration");
                // Commits the task, job header and declaration changes together.
                persistenceService.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                // Rethrows with the original stack trace so the workflow sees the failure after it
                // is logged.
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode, GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "UnlinkDeletedDeclarationFromJobActivity";
        }

        /// <summary>
        /// Attached through the ActivityValidator attribute on the class and used only at workflow
        /// validation time.
        /// </summary>
        private class UnlinkDeletedDeclarationFromJobActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UnlinkDeletedDeclarationFromJobActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UnlinkDeletedDeclarationFromJobActivity)));
                }
                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent is not inside a workflow yet, so the check is
                // skipped.
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckDeclarationSummary(UnlinkDeletedDeclarationFromJobActivity activity, ValidationErrorCollection errors)
            {

                // Passes when either a value is set or a binding exists; only when both are
                // missing is the error added, and it is an error rather than a warning.
                if ((activity.DeclarationSummary == null) && (activity.GetBinding(DeclarationSummaryProperty) == null))
                {
                    var fieldName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldName), 5001, false, fieldName);
                    errors.Add(error);
                }
            }
        }
    }
}
