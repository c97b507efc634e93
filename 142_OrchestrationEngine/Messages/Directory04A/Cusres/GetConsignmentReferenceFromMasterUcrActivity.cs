namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    using System;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;

    /// <summary>
    /// An activity that parses the MasterUCR on the declaration and sets the various child properties.
    /// </summary>
    [ActivityValidator(typeof (GetConsignmentReferenceFromMasterUcrActivityValidator))]
    public class GetConsignmentReferenceFromMasterUcrActivity : Activity
    {
        /// <summary>
        /// The business object summary.
        /// </summary>
        public static DependencyProperty BusinessObjectSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GetConsignmentReferenceFromMasterUcrActivity>(
                    x => x.BusinessObjectSummary), typeof (BusinessObjectSummary),
                typeof (GetConsignmentReferenceFromMasterUcrActivity));

        #region Properties

        /// <summary>
        /// Gets or sets the business object summary.
        /// </summary>
        /// <value>
        /// The business object summary.
        /// </value>
        public BusinessObjectSummary BusinessObjectSummary
        {
            get { return ((BusinessObjectSummary) (GetValue(BusinessObjectSummaryProperty))); }
            set { SetValue(BusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// Gets or sets the master AWB prefix.
        /// </summary>
        /// <value>
        /// The master AWB prefix.
        /// </value>
        public string MasterAirWaybillPrefix { get; private set; }

        /// <summary>
        /// Gets or sets the master AWB number.
        /// </summary>
        /// <value>
        /// The master AWB number.
        /// </value>
        public string MasterAirWaybillNumber { get; private set; }

        /// <summary>
        /// Gets or sets the house AWB number.
        /// </summary>
        /// <value>
        /// The house AWB number.
        /// </value>
        public string HouseAirWaybillNumber { get; private set; }

        /// <summary>
        /// Gets or sets the split reference number.
        /// </summary>
        /// <value>
        /// The split reference number.
        /// </value>
        public string SplitReferenceNumber { get; private set; }

        /// <summary>
        /// Gets or sets the airport.
        /// </summary>
        /// <value>
        /// The airport.
        /// </value>
        public string Airport { get; private set; }

        /// <summary>
        /// Gets or sets the shed.
        /// </summary>
        /// <value>
        /// The shed.
        /// </value>
        public string Shed { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetConsignmentReferenceFromMasterUcrActivity"/> class.
        /// </summary>
        public GetConsignmentReferenceFromMasterUcrActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// When implemented in a derived class, contains the execution details for an activity.
        /// </summary>
        /// <param name="executionContext">The execution context in which to run this activity.</param>
        /// <returns>
        /// One of the <see cref="T:System.Workflow.ComponentModel.ActivityExecutionStatus"/> values.
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(this.BusinessObjectSummary, Utilities.GetMemberName<GetConsignmentReferenceFromMasterUcrActivity>(x => x.BusinessObjectSummary));

            var p = new PersistenceManagerFactory().CreatePersistenceManager();
            var declaration = (this.BusinessObjectSummary.GetBusinessObject(p) as Declaration);
            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            if (!string.IsNullOrEmpty(declaration.SadHeader.MasterUcr) && RegexLibrary.TestValid("^[A-Z]{4}([A-Z]{3}|[0-9]{3})([0-9]{8}|[0-9]{8}(([A-Z0-9]{8}|[ ]{8}[0-9]{2})|[[A-Z0-9]{8}[0-9]{2}))$", declaration.SadHeader.MasterUcr))
            {
                // Split the ucr into elements.
                var ucr = declaration.SadHeader.MasterUcr;
                            
                this.Airport = ChiefAirportCodeHelper.GetIataAirportCode(ucr.Substring(0, 1));
                this.Shed = ucr.Substring(1, 3);
                this.MasterAirWaybillPrefix = ucr.Substring(4, 3);
                this.MasterAirWaybillNumber = ucr.Substring(7, 8);
                
                if (ucr.Length == 15)
                {
                    return ActivityExecutionStatus.Closed;
                }

                if (ucr.Length >= 23)
                {
                    this.HouseAirWaybillNumber = ucr.Substring(15, 8).Trim();
                }

                if (ucr.Length == 25)
                {
                    this.SplitReferenceNumber = ucr.Substring(23, 2);
                }
            }
            
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Initializes Activity.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetConsignmentReferenceFromMasterUcr";
        }

        #endregion

        /// <summary>
        /// Validates the properties of a <see cref="GetConsignmentReferenceFromMasterUcrActivity"/>.
        /// </summary>
        private class GetConsignmentReferenceFromMasterUcrActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Obtains validation errors for this object, without validating child elements.
            /// </summary>
            /// <returns/>
            /// <param name="manager">A <see cref="T:System.Workflow.ComponentModel.Compiler.ValidationManager"/> that can be used during the validation process for storing state information.</param>
            /// <param name="obj">The object to validate.</param>
            public override ValidationErrorCollection ValidateProperties(
                ValidationManager manager, object obj)
            {
                var activity = obj as GetConsignmentReferenceFromMasterUcrActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (GetConsignmentReferenceFromMasterUcrActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckErtsInventorySummary(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks the ERTS inventory summary.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckErtsInventorySummary(
                GetConsignmentReferenceFromMasterUcrActivity activity,
                ValidationErrorCollection errors)
            {
                if ((activity.BusinessObjectSummary == null) &&
                    (activity.GetBinding(BusinessObjectSummaryProperty) == null))
                {
                    var name = activity.GetMemberName(x => x.BusinessObjectSummary);
                    var msg = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001,
                                                  false, name);
                    errors.Add(msg);
                }
            }
        }
    }
}
