using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(DetermineItemCountActivityValidator))]
    public class DetermineItemCountActivity : Activity
    {
        #region fields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static DependencyProperty
            DeclarationBusinessObjectSummaryProperty =
                DependencyProperty.Register(
                    Utilities.GetMemberName<DetermineItemCountActivity>(
                        x => x.DeclarationBusinessObjectSummary),
                    typeof(BusinessObjectSummary), typeof(DetermineItemCountActivity));

        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)
                    GetValue(DeclarationBusinessObjectSummaryProperty);
            }
            set
            {
                SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ccc;

        public int NumberOfItems
        {
            get
            {
                return ccc;
            }
            private set
            {
                ccc = value;
            }
        }

        #endregion

        #region c'tor

        public DetermineItemCountActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region method Execute

        protected override ActivityExecutionStatus Execute(
            ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationBusinessObjectSummary,
                this.GetMemberName(
                x => x.DeclarationBusinessObjectSummary));
            Logger.DebugFormat("Activity is: {0}", Name);
            try
            {
                var pm = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.DebugFormat(
                    "Fetching data for declaration id: {0}",
                    DeclarationBusinessObjectSummary.Id);
                var declaration =
                    DeclarationBusinessObjectSummary.GetBusinessObject(pm) as Declaration;
                Guard.Check.ValidBusinessObject<Declaration>(declaration);
                NumberOfItems = declaration.SadHeader.DeclarationItems.Count;
                Logger.DebugFormat(
                    "Number of items is {0}",
                    NumberOfItems);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion
        #region method InitializeComponent

        [System.Diagnostics.DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "DetermineItemCountActivity";
        }

        #endregion
        /// <summary>Class that provides validation logic for determine item count activity. </summary>
        private class DetermineItemCountActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Overridden method that calls validation logic for properties.
            /// </summary>
            /// <param name="manager">Validation manager</param>
            /// <param name="obj">Object that is being validated</param>
            /// <returns>Validation errors collection</returns>
            public override ValidationErrorCollection ValidateProperties(
                ValidationManager manager, object obj)
            {
                var activity = obj as DetermineItemCountActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                    string.Format(
                        WorkflowStringResources.InvalidActivityType,
                        obj.GetType(), typeof(DetermineItemCountActivity)));
                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckDeclarationBusinessObjectSummary(activity, errors);
                }
                return errors;
            }
            
            /// <summary>
            /// Checks whether declaration business object summary is not given.
            /// </summary>
            /// <param name="activity">Activity that is being validated</param>
            /// <param name="errors">Collection of validation errors</param>
            private static void CheckDeclarationBusinessObjectSummary(
                DetermineItemCountActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null
                    && activity.GetBinding(
                        DeclarationBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(
                        x => x.DeclarationBusinessObjectSummary);
                    var validationError =
                        new ValidationError(string.Format(
                            WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                            propertyName),
                            5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
