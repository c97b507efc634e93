/*
 * A workflow activity that loads one ErtsInventory record, identified by BusinessObjectId, through
 * a persistence manager. It copies the record's customs status code, piece counts and Status2Set
 * flag into read-only properties for later activities to read. It completes in a single Execute
 * call. A nested validator reports an error when the activity sits inside a workflow but
 * BusinessObjectId is neither set nor bound.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn {
    /// <summary>
    /// Ties the nested validator to this type, so the workflow compiler and designer run
    /// CheckBusinessObjectId on each instance.
    /// </summary>
    [ActivityValidator(typeof(GetCustomsStatusForErtsInventoryRecordActivity.GetCustomsStatusForErtsInventoryRecordActivityValidator))]
    public class GetCustomsStatusForErtsInventoryRecordActivity : Activity {

        #region Fields

#region BusinessObjectId

        /// <summary>
        /// Registering the id as a dependency property is what lets GetBinding in the validator
        /// find an ActivityBind on it. This allows the key to be supplied by another activity at
        /// run time.
        /// </summary>
        public static DependencyProperty BusinessObjectIdProperty = DependencyProperty.Register("BusinessObjectId", typeof(System.Guid), typeof(GetCustomsStatusForErtsInventoryRecordActivity));

        [Description("BusinessObjectId")]
        [Category("BusinessObjectId Category")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid BusinessObjectId {
            get {
                return ((Guid)(base.GetValue(GetCustomsStatusForErtsInventoryRecordActivity.BusinessObjectIdProperty)));
            }
            set {
                base.SetValue(GetCustomsStatusForErtsInventoryRecordActivity.BusinessObjectIdProperty, value);
            }
        }
#endregion

#region CustomsStatusCode

        /// <summary>
        /// The outputs below have private setters, so only Execute fills them. Until it runs they
        /// hold null, 0 and false.
        /// </summary>
        private string _customsStatusCode;

        public string CustomsStatusCode {
            get {
                return _customsStatusCode;
            }
            private set {
                _customsStatusCode = value;
            }
        }
#endregion

#region PiecesReceived

        private int _piecesReceived;

        public int PiecesReceived {
            get {
                return _piecesReceived;
            }
            private set {
                _piecesReceived = value;
            }
        }
#endregion

#region PiecesExpected

        private int _piecesExpected;

        public int PiecesExpected {
            get {
                return _piecesExpected;
            }
            private set {
                _piecesExpected = value;
            }
        }
#endregion

#region PiecesDelivered

        private int _piecesDelivered;

        public int PiecesDelivered {
            get {
                return _piecesDelivered;
            }
            private set {
                _piecesDelivered = value;
            }
        }
#endregion
#region Status2Set

        private bool _status2Set;

        public bool Status2Set {
            get {
                return _status2Set;
            }
            private set {
                _status2Set = value;
            }
        }
        #endregion
        #endregion

        #region Constructors
        public GetCustomsStatusForErtsInventoryRecordActivity() {
            InitializeComponent();
        }
        #endregion



        #region Public Methods

        /// <summary>
        /// Looks up the record by primary key and copies its fields. Nothing is kept between calls,
        /// and each execution builds a fresh persistence manager.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            var factory = new PersistenceManagerFactory();
            var manager = factory.CreatePersistenceManager();
            var entity = manager.GetEntity<ErtsInventory>(new PrimaryKey(typeof(ErtsInventory), BusinessObjectId));
            CustomsStatusCode = entity.CustomsStatus.Code;
            PiecesReceived = entity.PiecesReceived;
            // A missing expected count reads as 0 (null gives 0, 12 gives 12), so callers cannot
            // tell "unknown" from "none expected".
            PiecesExpected = entity.PiecesExpected.HasValue ? entity.PiecesExpected.Value : 0;
            PiecesDelivered = entity.PiecesDelivered;
            // A missing Status2Set value reads as false.
            Status2Set = entity.Status2Set.HasValue ? entity.Status2Set.Value : false;

            // Returning Closed finishes the activity synchronously, so the outputs are set before
            // the next activity in the sequence starts.
            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region Inner Types
        private class GetCustomsStatusForErtsInventoryRecordActivityValidator : ActivityValidator {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {

                // The attribute only attaches this validator to this type, so any other object is
                // treated as a usage error and thrown rather than reported.
                var baseActivity = obj as GetCustomsStatusForErtsInventoryRecordActivity;

                if (baseActivity == null) {
                    var message = String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetCustomsStatusForErtsInventoryRecordActivity));
                    throw new InvalidOperationException(message);
                }
                // Base validation runs first, and the id check adds to the same collection.
                var errors = base.ValidateProperties(manager, obj);
                // A parentless activity is skipped. The id check therefore applies only where the
                // activity is placed inside a workflow.
                if (baseActivity.Parent != null) {
                    CheckBusinessObjectId(baseActivity, errors);
                }
                return errors;
            }

            static private void CheckBusinessObjectId(GetCustomsStatusForErtsInventoryRecordActivity activity, ValidationErrorCollection errors) {
                // Both conditions must hold. A bound property passes even while its current value
                // is Guid.Empty, because the binding supplies the value at run time.
                if (activity.BusinessObjectId == Guid.Empty && activity.GetBinding(GetCustomsStatusForErtsInventoryRecordActivity.BusinessObjectIdProperty) == null) {
                    var propName = activity.GetMemberName<GetCustomsStatusForErtsInventoryRecordActivity, Guid>(x => x.BusinessObjectId);
                    // The false argument marks this as an error, not a warning, so it blocks
                    // compilation of the workflow.
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }
        }
        #endregion
        /// <summary>
        /// Sets the default name the activity gets when created.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent() {
            this.Name = "GetCustomsStatusForRecordActivity";
        }
    }
}
