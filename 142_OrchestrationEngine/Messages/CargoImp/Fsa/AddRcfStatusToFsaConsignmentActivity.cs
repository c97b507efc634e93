/*
 * Appends an Rcf segment to an FSA consignment and fills it from an ERTS inventory, which is
 * loaded from a business-object summary through a new persistence manager. Two dependency
 * properties supply the consignment and the inventory summary. Execute adds the segment, then sets
 * carrier, flight, date, shipment description code, piece count and arrival airport on it. The
 * nested validator reports either property as an error when it has neither a value nor a binding,
 * but only when the activity has a parent.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
    /// <summary>
    /// Validation is routed through the nested validator below, which extends the base property
    /// checks.
    /// </summary>
    [ActivityValidator(typeof (AddRcfStatusToFsaConsignmentActivity.AddRcfStatusToFsaConsignmentValidator))]
    public class AddRcfStatusToFsaConsignmentActivity : Activity
    {
        /// <summary>
        /// The registered name is taken from the property expression, so it follows any rename; the
        /// value can be set directly or bound from the parent workflow.
        /// </summary>
        public static readonly DependencyProperty FsaConsignmentToPopulateProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<AddRcfStatusToFsaConsignmentActivity>(thisActivity => thisActivity.FsaConsignmentToPopulate),
                typeof (FsaConsignment),
                typeof (AddRcfStatusToFsaConsignmentActivity));

        public static readonly DependencyProperty SourceErtsInventoryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<AddRcfStatusToFsaConsignmentActivity>(thisActivity => thisActivity.SourceErtsInventory),
				typeof(BusinessObjectSummary),
                typeof (AddRcfStatusToFsaConsignmentActivity));

        public AddRcfStatusToFsaConsignmentActivity()
        {
            InitializeComponent();
        }

        #region Custom Properties

        [ValidationOption(ValidationOption.Required)]
		public FsaConsignment FsaConsignmentToPopulate
        {
			get { return (FsaConsignment)GetValue(FsaConsignmentToPopulateProperty); }
			set { SetValue(FsaConsignmentToPopulateProperty, value); }
        }


        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary SourceErtsInventory
        {
			get { return (BusinessObjectSummary)GetValue(SourceErtsInventoryProperty); }
			set { SetValue(SourceErtsInventoryProperty, value); }
        }

        #endregion Custom Properties

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(FsaConsignmentToPopulate, this.GetMemberName(x => x.FsaConsignmentToPopulate));
            Check.PropertyNotNull(SourceErtsInventory, this.GetMemberName(x => x.SourceErtsInventory));

            // The segment is attached to the consignment first and then filled in place, so every
            // field set below lands on this returned object.
            var rcfSegment = FsaConsignmentToPopulate.AddArrived();

            // A new persistence manager is created on each execution and is used only to load the
            // inventory.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = (ErtsInventory) SourceErtsInventory.GetBusinessObject(persistenceManager);
            
			// Carrier code and flight number are copied only when the inventory has an air
			// carrier; otherwise they keep whatever AddArrived gave them.
			if (!ertsInventory.AirCarrier.IsBusinessObjectNull())
			{
				rcfSegment.CarrierCode = ertsInventory.CarrierCode;
				rcfSegment.FlightNumber = ertsInventory.FlightNumber;
			}

            // Receipt modification times are sorted newest first, so First() gives the latest. For
            // example, receipts modified on 3 Feb and 17 Mar give Day "17" and Month "MAR" under
            // the invariant culture. The query is lazy, so Count and each First() enumerate the
            // receipts again.
            var dateInformation = ertsInventory.ErtsInventoryReceipts.OrderByDescending(ertsInventoryReceipt => ertsInventoryReceipt.ModifiedOn).Select(ertsInventoryReceipt => ertsInventoryReceipt.ModifiedOn);
			
            // With no receipts, the segment's date is left as created.
            if (dateInformation.Count() > 0)
            {
                rcfSegment.DateTime.Day = dateInformation.First().ToString("dd", CultureInfo.InvariantCulture);
                rcfSegment.DateTime.Month = dateInformation.First().ToString("MMM", CultureInfo.InvariantCulture).ToUpperInvariant();
            }

			// Received equal to expected gives T, fewer received gives P, and every other case
			// gives T, including a null expected count or more pieces than expected. For example,
			// 10 of 12 gives P, 12 of 12 gives T and 14 of 12 gives T.
			if (ertsInventory.PiecesExpected != null && ertsInventory.PiecesReceived.Equals(ertsInventory.PiecesExpected))
			{
				rcfSegment.ShipmentDescriptionCode = "T";
			}
			else if (ertsInventory.PiecesExpected != null && ertsInventory.PiecesReceived < ertsInventory.PiecesExpected)
			{
				rcfSegment.ShipmentDescriptionCode = "P";
			}
			else
			{
				rcfSegment.ShipmentDescriptionCode = "T";
			}
			
			// The reported piece count is the received count, not the expected one.
			rcfSegment.NumberOfPieces = ertsInventory.PiecesReceived.ToString();
			
			// The arrival airport is the destination's IATA code, falling back to the badge
			// location's code when no destination is set.
			if (ertsInventory.DestinationUnLocation.IsBusinessObjectNull())
			{
				rcfSegment.AirportOfArrival = ertsInventory.Badge.UnLocation.IataPortCode;
			}
			else
			{
				rcfSegment.AirportOfArrival = ertsInventory.DestinationUnLocation.IataPortCode;
			}
        
            // All work is synchronous, so the activity closes at once.
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "AddRcfStatusToFsaConsignmentActivity";
        }

        #region Validation

		private class AddRcfStatusToFsaConsignmentValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(
                ValidationManager manager,
                object obj)
            {
                var activity = obj as AddRcfStatusToFsaConsignmentActivity;

                // Any other activity type is a usage error and throws rather than being reported
                // as a validation error.
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
							typeof(AddRcfStatusToFsaConsignmentActivity)));

                // Base validation errors are kept, and the custom checks append to the same
                // collection.
                var errors = base.ValidateProperties(manager, obj);

                // no need to do validation if we don't have a parent, because no
                // execution context accessible to retrieve InjectProperty
                if (activity.Parent != null)
                {
                    CheckFsaConsignmentToPopulate(activity, errors);
					CheckSourceErtsInventory(activity, errors);
                }
                return errors;
            }
			private static void CheckFsaConsignmentToPopulate(AddRcfStatusToFsaConsignmentActivity activity, ValidationErrorCollection errors)
            {
                // Either a direct value or a binding satisfies this check, because a binding is
                // only resolved at run time.
                if (activity.FsaConsignmentToPopulate == null && activity.GetBinding(FsaConsignmentToPopulateProperty) == null)
                {
                    var propName = activity.GetMemberName<AddRcfStatusToFsaConsignmentActivity, FsaConsignment>(x => x.FsaConsignmentToPopulate);
                    // Error number 5001 is shared by both checks, and false marks it as an error
                    // rather than a warning.
                    var vr = new ValidationError(
                        string.Format(
                            WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                            propName),
                        5001,
                        false,
                        propName);
                    errors.Add(vr);
                }
            }

			private static void CheckSourceErtsInventory(AddRcfStatusToFsaConsignmentActivity activity, ValidationErrorCollection errors)
            {
                // The same value-or-binding rule applies to the inventory summary.
                if (activity.SourceErtsInventory == null && activity.GetBinding(SourceErtsInventoryProperty) == null)
                {
					var propName = activity.GetMemberName<AddRcfStatusToFsaConsignmentActivity, BusinessObjectSummary>(x => x.SourceErtsInventory);
                    var vr = new ValidationError(
                        string.Format(
                            WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                            propName),
                        5001,
                        false,
                        propName);
                    errors.Add(vr);
                }
            }
        }

        #endregion Validation
    }
}
