/*
 * Workflow activity that loads the object behind the bound summary as a JobHeader, follows its
 * shipment to the consolidation, and records in ClosureMessageSent whether MasterUcrCloseDateTime
 * holds a value. The summary is a dependency property, so it can be set directly or bound. The
 * nested validator reports an error when it is neither, for activities that have a parent. Execute
 * creates its own persistence manager, finishes in one call by returning Closed, and logs and
 * rethrows any exception, including one raised while navigating the object graph.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    /// <summary>
    /// The attribute attaches the nested validator, so workflow validation checks the summary
    /// property.
    /// </summary>
    [ActivityValidator(typeof(CheckMasterUcrClosureDateActivity.CheckMasterUcrClosureDateActivityValidator))]
    public class CheckMasterUcrClosureDateActivity : Activity
    {
        /// <summary>
        /// This is evaluated in the static initializer, where DeclaringType resolves to this class.
        /// One logger is shared by all instances.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #region Constructor


        public CheckMasterUcrClosureDateActivity()
        {
            InitializeComponent();
        }

        #endregion
        #region DependencyProperty Definitions

        /// <summary>
        /// Backing the property with a dependency property lets it take a direct value or a
        /// binding; GetBinding in the validator relies on this.
        /// </summary>
        public readonly static DependencyProperty ConsolidationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckMasterUcrClosureDateActivity>(x => x.ConsolidationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(CheckMasterUcrClosureDateActivity));
        public BusinessObjectSummary ConsolidationBusinessObjectSummary
        {

            get
            {
                return ((BusinessObjectSummary)(base.GetValue(ConsolidationBusinessObjectSummaryProperty)));
            }
            set
            {
                base.SetValue(ConsolidationBusinessObjectSummaryProperty, value);
            }
        }

        #endregion
        
        #region Execute Method

        ///<summary>
        ///Holds whether the Master Ucr closure date has been recorded on the consolidation
        ///</summary>
        bool closureMessageSent;

        /// <summary>
        /// This is false until Execute runs. The private setter means only this activity assigns
        /// it.
        /// </summary>
        public bool ClosureMessageSent
        {
            get { return closureMessageSent; }
            private set { closureMessageSent = value; }
        }

        [OnMethodBoundaryAspect]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This rejects a missing summary before any persistence manager is created.
            Guard.Check.PropertyNotNull(ConsolidationBusinessObjectSummary, "ConsolidationBusinessObjectSummary");

            try
            {
                Logger.DebugFormat("Activity is: {0}", Name);
                var dataManager = new PersistenceManagerFactory().CreatePersistenceManager();
                //get job header bo from cbos
                Logger.DebugFormat("Getting JobHeader for Id: {0}", ConsolidationBusinessObjectSummary.Id);
                // Although the property is named for a consolidation, the summary is loaded and
                // cast to JobHeader here. A different type becomes null and reaches the guard
                // below.
                var jobHeader = ConsolidationBusinessObjectSummary.GetBusinessObject(dataManager) as JobHeader;
                Guard.Check.ValidBusinessObject<JobHeader>(jobHeader);
                // A null Shipment or Consolidation raises NullReferenceException, which the catch
                // block logs and rethrows.
                var consolidation = jobHeader.Shipment.Consolidation;

                var masterUcrCloseDateTime = consolidation.MasterUcrCloseDateTime;
                // Only presence is tested. Any recorded date gives true, and null gives false,
                // whatever the date's value.
                ClosureMessageSent = masterUcrCloseDateTime != null;
                Logger.DebugFormat("ClosureMessageSent present is: {0}", ClosureMessageSent);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                // A bare throw rethrows the same exception with its stack trace intact, after
                // logging.
                throw;
            }
            // Returning Closed completes the activity synchronously, so the parent can read
            // ClosureMessageSent straight after.
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Designer

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "CheckMasterUcrClosureDateActivity";
        }

        #endregion

        #region Validation


        private class CheckMasterUcrClosureDateActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validator to ensure public properties are bound appropriately
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Validation can be handed any object. A non-matching type ends validation with an
                // exception rather than with a validation error.
                var activity = obj as CheckMasterUcrClosureDateActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (CheckMasterUcrClosureDateActivity) /*ok to hardcode here*/));
                }

                var errors = base.ValidateProperties(manager, obj);
                // A parentless activity is validated on its own, so the binding check is skipped.
                if (activity.Parent != null)
                {
                    CheckConsolidationBuinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckConsolidationBuinessObjectSummary(CheckMasterUcrClosureDateActivity activity,
                                                        ValidationErrorCollection errors)
            {
                // The error is added only when there is neither a direct value nor a binding. It
                // is recorded as error 5001, not a warning, against the property name so that the
                // designer can point to it.
                if (activity.ConsolidationBusinessObjectSummary == null &&
                    activity.GetBinding(CheckMasterUcrClosureDateActivity.ConsolidationBusinessObjectSummaryProperty) == null)
                {
                    //Property is not set
                    string propertyName = activity.GetMemberName(x => x.ConsolidationBusinessObjectSummary);

                    ValidationError error = new ValidationError(String.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);

                    errors.Add(error);
                }
            }

        }

        #endregion

    }
}
