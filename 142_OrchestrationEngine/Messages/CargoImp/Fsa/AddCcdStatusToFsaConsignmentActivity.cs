namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
    using System;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.EdiMessages.CargoImp;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;

    using ExtentionMethods = CYRETIX.Common.ExtentionMethods;

    /// <summary>
    /// Adds CCD Customs Cleared information to a FSA Consignment.
    /// </summary>
    [ActivityValidator(typeof(AddCcdStatusToFsaConsignmentActivity.AddCcdStatusToFsaConsignmentValidator))]
    public class AddCcdStatusToFsaConsignmentActivity : Activity
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddCcdStatusToFsaConsignmentActivity"/> class.
        /// </summary>
        public AddCcdStatusToFsaConsignmentActivity()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the FSA consignment that will have the Customs Cleared information added to it.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public FsaConsignment FsaConsignmentToPopulate
        {
            get { return (FsaConsignment)this.GetValue(FsaConsignmentToPopulateProperty); }
            set { this.SetValue(FsaConsignmentToPopulateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ERTS inventory to use as the data source for the CCD customs cleared information.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary SourceErtsInventory
        {
            get { return (BusinessObjectSummary)this.GetValue(SourceErtsInventoryProperty); }
            set { this.SetValue(SourceErtsInventoryProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when [execute].
        /// </summary>
        /// <param name="executionContext">
        /// The execution context.
        /// </param>
        /// <returns>
        /// The queue status.
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(this.FsaConsignmentToPopulate, this.GetMemberName(x => x.FsaConsignmentToPopulate));
            Guard.Check.PropertyNotNull(this.SourceErtsInventory, this.GetMemberName(x => x.SourceErtsInventory));

            var ccd = this.FsaConsignmentToPopulate.AddCustomsCleared();

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(persistenceManager);

            if (ertsInventory.AgentInventory.CustomsSummaryTime != null)
            {
                ccd.DateTime.Day = ertsInventory.AgentInventory.CustomsSummaryTime.Value.ToString("dd");
                ccd.DateTime.Month = ertsInventory.AgentInventory.CustomsSummaryTime.Value.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture);
                ccd.DateTime.Time = ertsInventory.AgentInventory.CustomsSummaryTime.Value.ToString("HHmm");
            }

            ccd.AirportOfClearance = ertsInventory.DestinationUnLocation.IataPortCode;
            ccd.ShipmentDescriptionCode = ertsInventory.ShipmentDescriptionCode;

            if (ertsInventory.PiecesExpected != null)
            {
                ccd.NumberOfPieces = ertsInventory.PiecesExpected.Value.ToString();
            }

            if (ertsInventory.GrossWeight != null)
            {
                ccd.WeightDetail.WeightCode = Constants.KilogramsWeightCode;
                ccd.WeightDetail.Weight = ertsInventory.GrossWeight.Value.ToString("F1");
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// This method is required for visual designer support. Do not change the content of the method.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "AddCcdStatusToFsaConsignmentActivity";
        }

        #endregion

        #region Class Members

        /// <summary>
        /// Identifies the FsaConsignmentToPopulate dependency property.
        /// </summary>
        public static readonly DependencyProperty FsaConsignmentToPopulateProperty = DependencyProperty.Register(Utilities.GetMemberName<AddCcdStatusToFsaConsignmentActivity>(thisActivity => thisActivity.FsaConsignmentToPopulate), typeof(FsaConsignment), typeof(AddCcdStatusToFsaConsignmentActivity));

        /// <summary>
        /// Identifies the SourceErtsInventory dependency property.
        /// </summary>
        public static readonly DependencyProperty SourceErtsInventoryProperty = DependencyProperty.Register(Utilities.GetMemberName<AddCcdStatusToFsaConsignmentActivity>(thisActivity => thisActivity.SourceErtsInventory), typeof(BusinessObjectSummary), typeof(AddCcdStatusToFsaConsignmentActivity));

        #endregion

        /// <summary>
        /// Validates properties of the <see cref="AddCcdStatusToFsaConsignmentActivity"/>.
        /// </summary>
        private class AddCcdStatusToFsaConsignmentValidator : ActivityValidator
        {
            /// <summary>
            /// Validates Properties of the specified activity.
            /// </summary>
            /// <param name="manager">
            /// The <see cref="ValidationManager"/>.
            /// </param>
            /// <param name="obj">
            /// <see cref="AddCcdStatusToFsaConsignmentActivity"/> instance.
            /// </param>
            /// <returns>
            /// A <see cref="ValidationErrorCollection"/> containing any validation errors.
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activityToValidate = obj as AddCcdStatusToFsaConsignmentActivity;

                if (activityToValidate == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(AddCcdStatusToFsaConsignmentActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activityToValidate.Parent != null)
                {
                    CheckFsaConsignmentToPopulate(activityToValidate, errors);
                    CheckSourceErtsInventory(activityToValidate, errors);
                }

                return errors;
            }

            #region Methods

            /// <summary>
            /// Checks the FSA Consignment to populate.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckFsaConsignmentToPopulate(AddCcdStatusToFsaConsignmentActivity activity, ValidationErrorCollection errors)
            {
                if (activity.FsaConsignmentToPopulate == null && activity.GetBinding(FsaConsignmentToPopulateProperty) == null)
                {
                    var propertyName = ExtentionMethods.GetMemberName<AddCcdStatusToFsaConsignmentActivity, FsaConsignment>(activity, x => x.FsaConsignmentToPopulate);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), (int)ValidationErrorCodes.RequiredPropertyIsNull, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the source ERTS inventory.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckSourceErtsInventory(AddCcdStatusToFsaConsignmentActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceErtsInventory == null && activity.GetBinding(SourceErtsInventoryProperty) == null)
                {
                    var propertyName = ExtentionMethods.GetMemberName<AddCcdStatusToFsaConsignmentActivity, BusinessObjectSummary>(activity, x => x.SourceErtsInventory);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), (int)ValidationErrorCodes.RequiredPropertyIsNull, false, propertyName);
                    errors.Add(error);
                }
            }

            #endregion
        }
    }
}
