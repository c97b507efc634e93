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
    /// An activity that gets the ERTS settings that determines if renomination is required.
    /// </summary>
    [ActivityValidator( typeof( GetAutomaticRenominationEnabledActivity.GetAutomaticRenominationEnabledActivityValidator ) )]
    public class GetAutomaticRenominationEnabledActivity : System.Workflow.ComponentModel.Activity {
        #region Fields

        private bool automaticRenominateRecord;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a <see cref="BusinessObjectSummary"/> that represents the ERTS record.
        /// </summary>
        /// <value>
        /// The ERTS record associated with the <see cref="AutomaticRenominateRecord"/>.
        /// </value>
        public BusinessObjectSummary ErtsBusinessObjectSummary {
            get {
                return (BusinessObjectSummary)GetValue( ErtsBusinessObjectSummaryProperty );
            }
            set {
                SetValue( ErtsBusinessObjectSummaryProperty, value );
            }
        }

        /// <summary>
        /// Gets a value indicating whether to automatically change the status of the ERTS
        /// record to the new status.
        /// </summary>
        /// <value>
        /// <c>true</c> if the record should have its status changed; otherwise, <c>false</c>.
        /// </value>
        public bool AutomaticRenominateRecord {
            get { return automaticRenominateRecord; }
            private set {
                automaticRenominateRecord = value;
            }
        }

        /// <summary>
        /// Defines the bound <see cref="ErtsBusinessObjectSummary"/> dependency property.
        /// </summary>
        /// <value>
        /// The dependency property.
        /// </value>
        public static DependencyProperty ErtsBusinessObjectSummaryProperty = DependencyProperty.Register( Utilities.GetMemberName<GetAutomaticRenominationEnabledActivity>( x => x.ErtsBusinessObjectSummary ), typeof( BusinessObjectSummary ), typeof( GetAutomaticRenominationEnabledActivity ) );

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAutomaticRenominationEnabledActivity"/> class.
        /// </summary>
        public GetAutomaticRenominationEnabledActivity() {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the activity, performs the required logic to accomplish this <see cref="Activity"/>'s purpose.
        /// </summary>
        /// <remarks>
        /// This method loads the ERTS record and reads the renomination setting of the 
        /// first ERTS role assigned to the record's badge.
        /// </remarks>
        /// <param name="executionContext">The <see cref="ActivityExecutionContext"/> in which this <see cref="Activity"/> executes.</param>
        /// <returns>
        /// The execution status of the <see cref="Activity"/>.
        /// </returns>
        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext) {
            // Check required properties.
            Guard.Check.PropertyNotNull( ErtsBusinessObjectSummary, "ErtsBusinessObjectSummary" );

            // Get the ERTS record.
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsRecord = ErtsBusinessObjectSummary.GetBusinessObject( manager ) as ErtsInventory;
            Guard.Check.ValidBusinessObject( ertsRecord );
            if ( ertsRecord.Badge.IsBusinessObjectNull() ) {
                AutomaticRenominateRecord = false;
            } else if ( ertsRecord.Badge.ErtsRoleBadges.Count == 0 ) {
                AutomaticRenominateRecord = false;
            } else {
                AutomaticRenominateRecord = ertsRecord.Badge.ErtsRoleBadges[0].ErtsRoleSetting.RenominateOnFrn;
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
            this.Name = "GetAutomaticRenominationEnabledActivity";
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validator for the <see cref="GetAutomaticRenominationEnabledActivity"/>.
        /// </summary>
        private class GetAutomaticRenominationEnabledActivityValidator : System.Workflow.ComponentModel.Compiler.ActivityValidator {
            #region Methods

            /// <summary>
            /// Gets a collection of <seealso cref="T:System.Workflow.ComponentModel.Compiler.ValidationError"></seealso> objects
            /// that represent the property validation errors for the given activity.
            /// </summary>
            /// <param name="manager">The <see cref="T:System.Workflow.ComponentModel.Compiler.ValidationManager"></see> associated with the validator.</param>
            /// <param name="obj">The <see cref="T:System.Workflow.ComponentModel.Activity"></see> to validate, which must be of type <see cref="GetAutomaticRenominationEnabledActivity"/>.</param>
            /// <returns>
            /// A <seealso cref="T:System.Workflow.ComponentModel.Compiler.ValidationErrorCollection"></seealso> object that represent all property validation errors for the activity.
            /// </returns>
            /// <exception cref="System.InvalidOperationException">This exception is thrown if the type of the class being validated is not <see cref="GetAutomaticRenominationEnabledActivity"/>.</exception>
            public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties( System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj ) {
                // Get activity and validate it.
                var activity = obj as GetAutomaticRenominationEnabledActivity;
                if ( activity == null ) {
                    throw new InvalidOperationException( string.Format( WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof( GetAutomaticRenominationEnabledActivity ) ) );
                }

                var errors = base.ValidateProperties( manager, obj );
                if ( activity.Parent != null ) {
                    CheckErtsBusinessObjectSummaryProperty( activity, errors );
                }
                return errors;
            }

            /// <summary>
            /// Adds a validation error if the <see cref="GetAutomaticRenominationEnabledActivity.ErtsBusinessObjectSummary"/> property is not bound.
            /// </summary>
            /// <param name="activity">The activity being validated.</param>
            /// <param name="errors">The collection that receives the validation errors.</param>
            private static void CheckErtsBusinessObjectSummaryProperty( GetAutomaticRenominationEnabledActivity activity, System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors ) {
                // Ensure required properties are bound.
                if ( activity.GetBinding( ErtsBusinessObjectSummaryProperty ) == null ) {
                    var fromDateProperty = activity.GetMemberName<GetAutomaticRenominationEnabledActivity, BusinessObjectSummary>( x => x.ErtsBusinessObjectSummary );
                    var error = new System.Workflow.ComponentModel.Compiler.ValidationError( string.Format( WorkflowStringResources.PropertyMustBeBound, fromDateProperty ), 5001, false, fromDateProperty );
                    errors.Add( error );
                }
            }

            #endregion
        }

        #endregion
    }
}
