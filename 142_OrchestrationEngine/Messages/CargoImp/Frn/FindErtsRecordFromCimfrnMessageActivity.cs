using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Frn;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn {
    /// <summary>
    /// An activity that queries the database for an ERTS record that matches the given Frn message.
    /// </summary>
    /// <remarks>
    /// This activity uses the EDI message values to identify a single ERTS record. It will return 
    /// a business object summary that represents the ERTS record that was found, as well as some 
    /// properties that were used to make the determination.
    /// </remarks>
    [ActivityValidator( typeof( FindErtsRecordFromCimfrnMessageActivity.FindErtsRecordFromCimfrnMessageActivityValidator ) )]
    public class FindErtsRecordFromCimfrnMessageActivity : System.Workflow.ComponentModel.Activity {
        #region Fields

        private BusinessObjectSummary ertsBusinessObject;
        private bool recordFound;
        private CustomsStatusEnum customsStatus;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="IEdiMessage"/> that initiated the workflow.
        /// </summary>
        /// <value>
        /// The <see cref="IEdiMessage"/> used to determine the ERTS record to be returned.
        /// </value>
        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage Message {
            get {
                return (IEdiMessage)GetValue(MessageProperty);
            }
            set {
                SetValue(MessageProperty, value);
            }
        }

        /// <summary>
        /// Gets  a <see cref="BusinessObjectSummary"/> that represents the ERTS
        /// record that was found using the given FRN message.
        /// </summary>
        /// <value>
        /// The properties of the ERTS record that was found.
        /// </value>
        public BusinessObjectSummary ErtsBusinessObject {
            get { return ertsBusinessObject; }
            private set {
                ertsBusinessObject = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a matching record could be found.
        /// </summary>
        /// <value>
        /// <c>true</c> if a matching record could be found; otherwise, <c>false</c>.
        /// </value>
        public bool RecordFound {
            get { return recordFound; }
            private set {
                recordFound = value;
            }
        }

        /// <summary>
        /// Gets a value indicating the customs status of the returned ERTS object.
        /// </summary>
        /// <value>
        /// A value indicating the customs status of the ERTS object.
        /// </value>
        public CustomsStatusEnum CustomsStatus {
            get { return customsStatus; }
            private set {
                customsStatus = value;
            }
        }

        /// <summary>
        /// Defines the bound <see cref="Message"/> dependency property.
        /// </summary>
        /// <value>
        /// The dependency property.
        /// </value>
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register( Utilities.GetMemberName<FindErtsRecordFromCimfrnMessageActivity>( activity => activity.Message ), typeof( IEdiMessage ), typeof( FindErtsRecordFromCimfrnMessageActivity ) );

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FindErtsRecordFromCimfrnMessageActivity"/> class.
        /// </summary>
        public FindErtsRecordFromCimfrnMessageActivity() {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the activity, performs the required logic to accomplish this <see cref="Activity"/>'s purpose.
        /// </summary>
        /// <remarks>
        /// This method queries the database for ERTS records that match the given 
        /// FRN message, then attempts to find a unique record.
        /// </remarks>
        /// <param name="executionContext">The <see cref="ActivityExecutionContext"/> in which this <see cref="Activity"/> executes.</param>
        /// <returns>
        /// The execution status of the <see cref="Activity"/>.
        /// </returns>
        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext) {
            // Validate parameters.
            Guard.Check.CorrectMessageType<FrnMessage>( Message );
            var frn = Message as FrnMessage;

            // Get the Erts record, if it exists.
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            var queryErtsRecord = ErtsInventoryQueries.GetErtsInventory( frn.ShedCode, frn.AirportOfArrival, frn.AirlinePrefix, frn.AirWaybillNumber, frn.HouseAirwayBillNumber, frn.SplitNumber );
            var ertsRecord = manager.GetEntity<ErtsInventory>( queryErtsRecord );
            RecordFound = !ertsRecord.IsBusinessObjectNull();

            if ( RecordFound ) {
                ErtsBusinessObject = BusinessObjectSummary.Create( ertsRecord );
                CustomsStatus = ertsRecord.CustomsStatusID != null && ertsRecord.CustomsStatusID != Guid.Empty ? ertsRecord.CustomsStatusID.Value.GetEnum<CustomsStatusEnum>() : CustomsStatusEnum.None;
            }

            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Designer Generated Code

        /// <summary>
        /// Initializes the activity's components and properties.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute( "", "" )]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeComponent() {
            this.Name = "FindErtsRecordFromCimfrnMessageActivity";
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validator for the <see cref="FindErtsRecordFromCimfrnMessageActivity"/>.
        /// </summary>
        private class FindErtsRecordFromCimfrnMessageActivityValidator : System.Workflow.ComponentModel.Compiler.ActivityValidator {
            #region Methods

            /// <summary>
            /// Gets a collection of <seealso cref="T:System.Workflow.ComponentModel.Compiler.ValidationError"></seealso> objects
            /// that represent the property validation errors for the given activity.
            /// </summary>
            /// <param name="manager">The <see cref="T:System.Workflow.ComponentModel.Compiler.ValidationManager"></see> associated with the validator.</param>
            /// <param name="obj">The <see cref="T:System.Workflow.ComponentModel.Activity"></see> to validate, which must be of type <see cref="FindErtsRecordFromCimfrnMessageActivity"/>.</param>
            /// <returns>
            /// A <seealso cref="T:System.Workflow.ComponentModel.Compiler.ValidationErrorCollection"></seealso> object that represent all property validation errors for the activity.
            /// </returns>
            /// <exception cref="System.InvalidOperationException">This exception is thrown if the type of the class being validated is not <see cref="FindErtsRecordFromCimfrnMessageActivity"/>.</exception>
            public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties( System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj ) {
                // Get activity and validate it.
                var activity = obj as FindErtsRecordFromCimfrnMessageActivity;
                if ( activity == null ) {
                    throw new InvalidOperationException( string.Format( WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof( FindErtsRecordFromCimfrnMessageActivity ) ) );
                }

                var errors = base.ValidateProperties( manager, obj );
                if ( activity.Parent != null ) {
                    CheckMessage( activity, errors );
                }
                return errors;
            }

            /// <summary>
            /// Adds a validation error if the <see cref="FindErtsRecordFromCimfrnMessageActivity.Message"/> property is neither set nor bound.
            /// </summary>
            /// <param name="activity">The activity being validated.</param>
            /// <param name="errors">The collection that receives the validation errors.</param>
            private static void CheckMessage( FindErtsRecordFromCimfrnMessageActivity activity, System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors ) {
                // Ensure required properties are bound.
                if ( ( activity.Message == null ) && ( activity.GetBinding( MessageProperty ) == null ) ) {
                    var messageProperty = activity.GetMemberName<FindErtsRecordFromCimfrnMessageActivity, IEdiMessage>( parentActivity => parentActivity.Message );
                    var error = new System.Workflow.ComponentModel.Compiler.ValidationError( string.Format( WorkflowStringResources.PropertyMustBeBoundOrNotNull, messageProperty ), 5001, false, messageProperty );
                    errors.Add( error );
                }
            }

            #endregion
        }

        #endregion

    }
}
