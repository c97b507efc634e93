/*
 * Fills an FSA reply message from an incoming FSR message and a stored ERTS inventory record,
 * adding one consignment to the FSA. The four inputs are workflow dependency properties, so each
 * can be set directly or bound. A nested validator reports a 5001 error for each required input
 * that is neither set nor bound, but only once the activity has a parent. At run time Execute
 * checks the two messages, mirrors the FSR's addressing into the FSA so the reply goes back to the
 * sender, and loads the inventory through a new persistence manager. It then copies air waybill,
 * route, piece and weight data into the new consignment and exposes that consignment through
 * NewFsaConsignment.
 */
using System;
using CYRETIX.Common;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsr;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
    /// <summary>
    /// Workflow validation of this activity runs the nested validator below in addition to the base
    /// activity checks.
    /// </summary>
    [ActivityValidator(typeof(PopulateFsaMessageHeaderValidator))]
    public class PopulateFsaConsignmentHeaderActivity : Activity
    {
        #region Constructor
 
        public PopulateFsaConsignmentHeaderActivity()
        {
            // InitializeComponent only assigns the activity's Name.
            InitializeComponent();
        }
 
        #endregion

        #region Validator
 
        class PopulateFsaMessageHeaderValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Any object other than this activity type is treated as a misuse and throws,
                // rather than being reported as a validation error.
                var activity = obj as PopulateFsaConsignmentHeaderActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),typeof (PopulateFsaConsignmentHeaderActivity)));
                }

                // The property checks below add to the base class's errors rather than replacing
                // them.
                var errors = base.ValidateProperties(manager, obj);

                // The per-property checks run only when the activity sits inside a parent; an
                // activity with no parent gets only the base errors.
                if (activity.Parent != null)
                {
                    CheckAirportCode(activity, errors);
                    CheckErtsInventory(activity, errors);
                    CheckFsaMessageToPopulate(activity, errors);
                    CheckSourceFsrMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckAirportCode(PopulateFsaConsignmentHeaderActivity activity, ValidationErrorCollection errors)
            {
                // Unlike the other three checks, an empty string also counts as missing here. For
                // example, AirportCode = "" with no binding yields one error whose PropertyName is
                // the member name taken from the lambda.
                if (String.IsNullOrEmpty(activity.AirportCode) 
                    && activity.GetBinding(AirportCodeProperty) == null)
                {
                    var message = activity.GetMemberName(x => x.AirportCode);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, message), 5001)
                    {
                        PropertyName = message
                    };

                    errors.Add(error);
                }
            }
  
            private static void CheckErtsInventory(PopulateFsaConsignmentHeaderActivity activity, ValidationErrorCollection errors)
            {
                // Only a null value with no binding is an error; a bound property passes because
                // its value is not known until run time.
                if (activity.SourceErtsInventory == null 
                    && activity.GetBinding(SourceErtsInventoryProperty) == null)
                {
                    var message = activity.GetMemberName(x => x.SourceErtsInventory);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, message), 5001)
                    {
                        PropertyName = message
                    };

                    errors.Add(error);
                }
            }

            private static void CheckFsaMessageToPopulate(PopulateFsaConsignmentHeaderActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as the other checks: the FSA message must be supplied either as a
                // value or as a binding.
                if (activity.FsaMessageToPopulate == null 
                    && activity.GetBinding(FsaMessageToPopulateProperty) == null)
                {
                    var message = activity.GetMemberName(x => x.FsaMessageToPopulate);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, message), 5001)
                    {
                        PropertyName = message
                    };

                    errors.Add(error);
                }
            }

            private static void CheckSourceFsrMessage(PopulateFsaConsignmentHeaderActivity activity, ValidationErrorCollection errors)
            {
                // The source FSR message supplies the addressing that Execute mirrors, so it is
                // required in the same way.
                if (activity.SourceFsrMessage == null 
                    && activity.GetBinding(SourceFsrMessageProperty) == null)
                {
                    var message = activity.GetMemberName(x => x.SourceFsrMessage);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, message), 5001)
                    {
                        PropertyName = message
                    };

                    errors.Add(error);
                }
            }
        }
 
        #endregion
 
        #region Dependency Properties

        /// <summary>
        /// The registered name comes from the property lambda rather than from a string literal.
        /// </summary>
        public static readonly DependencyProperty AirportCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateFsaConsignmentHeaderActivity>(thisActivity => thisActivity.AirportCode), typeof(String), typeof(PopulateFsaConsignmentHeaderActivity));
        [ValidationOption(ValidationOption.Required)]
        public String AirportCode
        {
            get
            {
                return (string) this.GetValue(AirportCodeProperty);
            }
            set
            {
                SetValue(AirportCodeProperty, value);
            }
        }
 
        /// <summary>
        /// Only a summary is held here; Execute turns it into the full ErtsInventory object through
        /// a persistence manager.
        /// </summary>
        public static readonly DependencyProperty SourceErtsInventoryProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateFsaConsignmentHeaderActivity>(thisActivity => thisActivity.SourceErtsInventory), typeof(BusinessObjectSummary), typeof(PopulateFsaConsignmentHeaderActivity));
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary SourceErtsInventory
        {
            get
            {
                return (BusinessObjectSummary)GetValue(SourceErtsInventoryProperty);
            }
            set
            {
                SetValue(SourceErtsInventoryProperty, value);
            }
        }

        /// <summary>
        /// This is a plain field, not a dependency property, so it cannot be bound as an input. It
        /// stays null until Execute creates the consignment.
        /// </summary>
        private FsaConsignment newFsaConsignment;
        public FsaConsignment NewFsaConsignment
        {
            get
            {
                return newFsaConsignment;
            }
            private set
            {
                newFsaConsignment = value;
            }
        }
 
        public static readonly DependencyProperty FsaMessageToPopulateProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateFsaConsignmentHeaderActivity>(thisActivity => thisActivity.FsaMessageToPopulate), typeof(FsaMessage), typeof(PopulateFsaConsignmentHeaderActivity));
        [ValidationOption(ValidationOption.Required)]
        public FsaMessage FsaMessageToPopulate
        {
            get
            {
                return (FsaMessage)GetValue(FsaMessageToPopulateProperty);
            }
            set
            {
                SetValue(FsaMessageToPopulateProperty, value);
            }
        }
 
        public static readonly DependencyProperty SourceFsrMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateFsaConsignmentHeaderActivity>(thisActivity => thisActivity.SourceFsrMessage), typeof(FsrMessage), typeof(PopulateFsaConsignmentHeaderActivity));
        [ValidationOption(ValidationOption.Required)]
        public FsrMessage SourceFsrMessage
        {
            get
            {
                return (FsrMessage)GetValue(SourceFsrMessageProperty);
            }
            set
            {
                SetValue(SourceFsrMessageProperty, value);
            }
        }
 
        #endregion

        #region Methods
 
        /// <summary>
        /// All of the work is done synchronously, so the activity closes in a single call.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Make sure everything is defined and populated correctly
            CYRETIX.Common.Guard.Check.PropertyNotNull(SourceFsrMessage, this.GetMemberName(x => x.SourceFsrMessage));
            CYRETIX.Common.Guard.Check.PropertyNotNull(FsaMessageToPopulate, this.GetMemberName(x => x.FsaMessageToPopulate));
            // The reply's reverse routing address is set to the request's message identifier,
            // which ties the FSA to the FSR it answers.
            FsaMessageToPopulate.Unb.ReverseRoutingAddress = SourceFsrMessage.Unb.MessageIdentifier;

            // Sender and recipient are swapped, so the FSA goes back to whoever sent the FSR.
            FsaMessageToPopulate.SenderAddress = SourceFsrMessage.RecipientAddress;
            FsaMessageToPopulate.RecipientAddress = SourceFsrMessage.SenderAddress;

            // Each execution creates its own persistence manager just to load the inventory
            // record.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // The direct cast throws InvalidCastException if the summary resolves to an object of
            // any other type.
            var ertsInventory = (ErtsInventory) SourceErtsInventory.GetBusinessObject(persistenceManager);

            // AddConsignment appends to the message, so running this activity again on the same
            // FSA adds a second consignment.
            NewFsaConsignment = FsaMessageToPopulate.AddConsignment();
            NewFsaConsignment.AirlinePrefix = ertsInventory.AirWaybillPrefix;
            NewFsaConsignment.AirWaybillNumber = ertsInventory.AirWaybillMaster;

            // Origin and destination are written only when a port code exists; otherwise the
            // values set by AddConsignment are left in place.
            if (ertsInventory.OriginUnLocation.IataPortCode != null)
                NewFsaConsignment.OriginCode = ertsInventory.OriginUnLocation.IataPortCode;

            if (ertsInventory.DestinationUnLocation.IataPortCode != null)
                NewFsaConsignment.DestinationCode = ertsInventory.DestinationUnLocation.IataPortCode;

            // The literal "T" is written whenever any SDC code is present, whatever that code's
            // value is.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory.SdcCode))
                NewFsaConsignment.ShipmentDescriptionCode = "T";

            // The piece count is cast to int and written as text, so 12 expected pieces becomes
            // "12".
            if (ertsInventory.PiecesExpected.HasValue)
                NewFsaConsignment.NumberOfPieces = ((int) ertsInventory.PiecesExpected).ToString();

            if (ertsInventory.GrossWeight.HasValue)
            {
                // The weight code is set only together with a weight, so an inventory without a
                // gross weight leaves both fields untouched.
                NewFsaConsignment.WeightDetail.WeightCode = Constants.KilogramsWeightCode;
                // decimal.ToString() uses the current culture, so 150.5 becomes "150.5" or "150,5"
                // depending on the culture of the thread.
                NewFsaConsignment.WeightDetail.Weight = ((decimal) ertsInventory.GrossWeight).ToString();
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// The attribute makes the debugger step over this generated-style setup method.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "PopulateFsaConsignmentHeaderActivity";
        }

        #endregion
    }
}
