/*
 * Loads the declaration behind the bound DeclarationSummary through a new persistence manager and
 * leaves a yes/no answer in CanStatusBeUpdated. Export declarations always give true. Import
 * declarations give false when their current status equals one of eight accepted status rows, and
 * true otherwise. A nested validator, attached through the attribute, adds an error at design or
 * compile validation when the summary is neither set nor bound, though only for activities that
 * have a parent. Execute does its work synchronously and returns Closed whenever it does not
 * throw.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using FensaFen.Persistence;
using CYRETIX.Common;
using System.Workflow.ComponentModel.Compiler;
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using System.Workflow.ComponentModel;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// Activity that determines whether a declaration status can be updated
    /// </summary>
    [ActivityValidatorAttribute(typeof(DetermineDeclarationStatusCanBeUpdatedActivityValidator))]
    public class DetermineDeclarationStatusCanBeUpdatedActivity : Activity
    {
        /// <summary>
        /// Summary of the declaration to determine whether the declaration can be updated.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<DetermineDeclarationStatusCanBeUpdatedActivity>(x => x.DeclarationSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(DetermineDeclarationStatusCanBeUpdatedActivity));

        /// <summary>
        ///  BusinessObjectSummary of the declaration to get the Declaration Status from for checking.
        /// </summary>
        public BusinessObjectSummary DeclarationSummary
        {
            // The value lives in the workflow dependency property, so a binding declared in the
            // workflow definition can supply it at run time instead of a direct assignment.
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        /// <summary>
        /// Hidden from the debugger's variable windows and read through CanStatusBeUpdated instead;
        /// it stays false until Execute runs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool canStatusBeUpdated = false;

        /// <summary>
        /// Result of Execute; the private setter means only this activity writes it.
        /// </summary>
        public bool CanStatusBeUpdated
        {
            get
            {
                return this.canStatusBeUpdated;
            }
            private set
            {
                this.canStatusBeUpdated = value;
            }
        }

        public DetermineDeclarationStatusCanBeUpdatedActivity()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode, GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "DetermineDeclarationStatusCanBeUpdatedActivity";
        }

        /// <summary>
        /// The guard runs before any database work, so a missing summary stops execution before a
        /// persistence manager is created.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(DeclarationSummary, Utilities.GetMemberName<DetermineDeclarationStatusCanBeUpdatedActivity>(x => x.DeclarationSummary));

            // This one manager is passed both to the summary lookup and to every status-row lookup
            // below, so all of them read from the same source.
            PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            // The as cast gives null when the loaded business object is not a Declaration; the
            // following check is what deals with that case.
            Declaration declaration =
                DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;
            Check.ValidBusinessObject(declaration);

            //Only apply logic that determines if we can accept an amendment 
            //if the submitted declaration is an import.
            CanStatusBeUpdated = true;
            // The result is set to true before the export test so the early return reports true.
            // For example, an export declaration whose status is AcceptedAndCleared still yields
            // true.
            if (((DeclarationTypeDataRow)((DeclarationDataRow)declaration).DeclarationType).IsExport)
                return ActivityExecutionStatus.Closed;

            //The declaration status is one of the items listed below then we 
            //cannot accept the amendments and must return a negative response. 
            //If the amendments are to a declaration with other declaration 
            //status values, normal processing applies.
            if (((DeclarationDataRow)declaration).DeclarationStatus == DeclarationStatusDataRow.AcceptedAndDetained(persistenceManager)
                || ((DeclarationDataRow)declaration).DeclarationStatus == DeclarationStatusDataRow.AcceptedAndPermittedToProgress(persistenceManager)
                || ((DeclarationDataRow)declaration).DeclarationStatus == DeclarationStatusDataRow.AcceptedAndDeparted(persistenceManager)
                || ((DeclarationDataRow)declaration).DeclarationStatus == DeclarationStatusDataRow.AcceptedAndReleasedToQueensWarehouse(persistenceManager)
                || ((DeclarationDataRow)declaration).DeclarationStatus == DeclarationStatusDataRow.AcceptedAndFinalised(persistenceManager)
                || ((DeclarationDataRow)declaration).DeclarationStatus == DeclarationStatusDataRow.AcceptedAndSiezed(persistenceManager)
                || ((DeclarationDataRow)declaration).DeclarationStatus == DeclarationStatusDataRow.AcceptedAndDestroyed(persistenceManager)
                || ((DeclarationDataRow)declaration).DeclarationStatus == DeclarationStatusDataRow.AcceptedAndCleared(persistenceManager))
                CanStatusBeUpdated = false;

            // Reached for imports whether or not a blocked status matched. An import at
            // AcceptedAndDeparted ends with false, and an import at any status outside the eight
            // keeps true.
            return ActivityExecutionStatus.Closed;
        }

        //<summary>
        //Validator for DetermineDeclarationStatusCanBeUpdatedActivity. Performs some additional
        //validation of our activity before is is executed by the workflow.
        //</summary>
        private class DetermineDeclarationStatusCanBeUpdatedActivityValidator : ActivityValidator
        {
            /// <summary>
            /// A wrong object type throws rather than adding a validation error, because it means
            /// the validator was attached to the wrong class.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                DetermineDeclarationStatusCanBeUpdatedActivity activity = obj as DetermineDeclarationStatusCanBeUpdatedActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineDeclarationStatusCanBeUpdatedActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Activities without a parent are not checked for the summary, so an activity
                // validated on its own is not flagged.
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(DetermineDeclarationStatusCanBeUpdatedActivity activity,
                                                        ValidationErrorCollection errors)
            {
                // The check passes when either a direct value or a binding exists. The error uses
                // number 5001, false marks it as an error rather than a warning, and the property
                // name identifies what is missing.
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string activityName = activity.GetMemberName(x => x.DeclarationSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, activityName), 5001, false, activityName);
                    errors.Add(error);
                }
            }
        }
    }
}
