/*
 * Workflow activity that loads a consolidation business object from the bound summary and records
 * in MasterUcrPresent whether its MasterUcr text is non-empty. The summary comes in through a
 * dependency property, so it can be set directly or bound. The nested validator reports an error
 * when it is neither, but only for activities that sit inside a parent. Execute creates its own
 * persistence manager, finishes in one call by returning Closed, and logs and rethrows any
 * failure.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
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
    [ActivityValidator(typeof(CheckForMasterUcrActivity.CheckForMasterUcrActivityValidator))]
    public class CheckForMasterUcrActivity : Activity
    {
        /// <summary>
        /// This runs in the static initializer, so GetCurrentMethod is the type initializer and
        /// DeclaringType is this class. One logger is shared by every instance.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #region Constructor


        public CheckForMasterUcrActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region DependencyProperty Definitions

        /// <summary>
        /// A dependency property can hold either a direct value or an activity binding, and the
        /// validator accepts either one.
        /// </summary>
        public readonly static DependencyProperty ConsolidationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckForMasterUcrActivity>(x => x.ConsolidationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(CheckForMasterUcrActivity));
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
        ///Holds state of mmucr present in consolidated object
        ///</summary>
        bool masterUcrPresent;

        /// <summary>
        /// This stays false until Execute runs, and only Execute sets it.
        /// </summary>
        public bool MasterUcrPresent
        {
            get { return masterUcrPresent; }
            private set { masterUcrPresent = value; }
        }

        [OnMethodBoundaryAspect]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This stops the activity before any persistence work when no summary is supplied.
            Guard.Check.PropertyNotNull(ConsolidationBusinessObjectSummary, "ConsolidationBusinessObjectSummary");

            try
            {
                var dataManager = new PersistenceManagerFactory().CreatePersistenceManager();

                //get consolidation bo from cbos
                Logger.Debug("Getting Consolidation");
                // The as cast gives null when the loaded object is not a Consolidation, so the
                // guard below receives null and no InvalidCastException is thrown.
                var consolidation = ConsolidationBusinessObjectSummary.GetBusinessObject(dataManager) as Consolidation;
                Guard.Check.ValidBusinessObject<Consolidation>(consolidation);

                // Null and "" both give false; any other text, whitespace included, gives true.
                MasterUcrPresent = !String.IsNullOrEmpty(consolidation.MasterUcr);

                Logger.DebugFormat("Mucr present is: {0}", MasterUcrPresent);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                // A bare throw keeps the original stack trace once the error is logged.
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Designer

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "CheckForMasterUcrActivity";
        }

        #endregion

        #region Validation


        private class CheckForMasterUcrActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validator to ensure public properties are bound appropriately
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CheckForMasterUcrActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (CheckMasterUcrClosureDateActivity) /*ok to hardcode here*/));
                }

                var errors = base.ValidateProperties(manager, obj);
                // Without a parent, only the base validation errors are returned.
                if (activity.Parent != null)
                {
                    CheckConsolidationBuinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckConsolidationBuinessObjectSummary(CheckForMasterUcrActivity activity,
                                                        ValidationErrorCollection errors)
            {
                // The error is raised only when both checks fail, since either a value or a
                // binding is enough. It is recorded as error 5001, not a warning, and tagged with
                // the property name.
                if (activity.ConsolidationBusinessObjectSummary == null &&
                    activity.GetBinding(CheckForMasterUcrActivity.ConsolidationBusinessObjectSummaryProperty) == null)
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
