/*
 * Builds a text key for the declaration behind the bound DeclarationSummary and leaves it in
 * KeyForCache. OLE-type declarations take the offline entry's consignment reference and part
 * number. Every other type takes the SAD header's UCR and UCR part number, and both pairs are
 * joined with "%". Any exception raised while loading or building the key is logged and rethrown,
 * so the workflow still sees the failure. A nested validator adds an error when a parented
 * activity has the summary neither set nor bound.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel.Compiler;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using System.Workflow.ComponentModel;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// Activity that generates cache key for a declaration
    /// </summary>
    [ActivityValidatorAttribute(typeof(GenerateKeyFromDeclarationActivityValidator))]
    public class GenerateKeyFromDeclarationActivity : Activity
    {
        /// <summary>
        /// Summary of the declaration to generate key for.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GenerateKeyFromDeclarationActivity>(x => x.DeclarationSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(GenerateKeyFromDeclarationActivity));

        /// <summary>
        /// Backed by the dependency property, so a workflow binding can supply it instead of a
        /// direct assignment.
        /// </summary>
        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        /// <summary>
        /// One logger for the whole type, named after the declaring type found by reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stays null until Execute assigns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string keyForCache;

        public string KeyForCache
        {
            get
            {
                return this.keyForCache;
            }
            private set
            {
                this.keyForCache = value;
            }
        }

        public GenerateKeyFromDeclarationActivity()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode, GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GenerateKeyFromDeclarationActivity";
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Logged before the try block, so the activity name appears even when the guard below
            // fails.
            Logger.DebugFormat("Activity is: {0}", Name);
            try
            {
                Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));
                PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                // The id is logged before the load, so a failure during loading can be traced to
                // the declaration that caused it.
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationSummary.Id);
                Declaration declaration =
                    DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;
                Check.ValidBusinessObject(declaration);
                // The type row is compared with the OLE row from the same persistence manager. Any
                // declaration type that does not match takes the SAD header branch.
                if (((DeclarationDataRow)declaration).DeclarationType == DeclarationTypeDataRow.OLE(persistenceManager))
                {
                    Logger.Debug("Getting key for OLE declaration");
                    // Consignment reference and part number are joined with "%". For example,
                    // reference "ABC" with part 2 gives "ABC%2".
                    KeyForCache = ((OfflineEntryDataRow)((DeclarationDataRow)declaration).OfflineEntry).ConsignmentReference + "%" + ((OfflineEntryDataRow)((DeclarationDataRow)declaration).OfflineEntry).PartNumber;
                }
                else
                {
                    Logger.Debug("Getting key for declaration");
                    // Same format from the SAD header, so UCR "X1" with part number 3 gives
                    // "X1%3". The separator keeps both branches producing keys of one shape.
                    KeyForCache = ((SadHeaderDataRow)((DeclarationDataRow)declaration).SadHeader).DeclarationUcr + "%" + ((SadHeaderDataRow)((DeclarationDataRow)declaration).SadHeader).DeclartionUcrPartNumber;
                }
            }
            catch (Exception er)
            {
                //Handle all types of exceptions here
                Logger.Error("Exception occured while executing activity", er);
                // A bare throw keeps the original stack trace. KeyForCache is left unchanged
                // because the assignment is the last step inside the try.
                throw;
            }

            // Closed is returned only after a key has been assigned on one of the two branches.
            return ActivityExecutionStatus.Closed;
        }

        // <summary>
        // Validator for GenerateKeyFromDeclarationActivity. Performs some additional
        // validation of our activity before is is executed by the workflow.
        // </summary>
        private class GenerateKeyFromDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GenerateKeyFromDeclarationActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GenerateKeyFromDeclarationActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // Activities without a parent skip the summary check, so one validated on its own
                // is not flagged.
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(GenerateKeyFromDeclarationActivity activity,
                                                        ValidationErrorCollection errors)
            {
                // The check passes if either a direct value or a binding exists. Error 5001 is
                // raised as an error, not a warning, and names the missing property.
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string activityName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, activityName), 5001, false, activityName);
                    errors.Add(error);
                }
            }
        }
    }
}
