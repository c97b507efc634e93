using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
	/// <summary>
	/// Custom activity that adds status data (DLV Segment) to the FSA Consignment object.
	/// </summary>
	[ActivityValidator(typeof(AddDlvStatusToFsaConsignmentActivity.AddDlvStatusToFsaConsignmentValidator))]
	public partial class AddDlvStatusToFsaConsignmentActivity : Activity
	{
		public AddDlvStatusToFsaConsignmentActivity()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gets or sets the FSA Consignment object to populate.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public FsaConsignment FsaConsignmentToPopulate
		{
			get { return (FsaConsignment)GetValue(FsaConsignmentToPopulateProperty); }
			set { SetValue(FsaConsignmentToPopulateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the source ErtsInventory object to populate the FSA Consignment from.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public BusinessObjectSummary SourceErtsInventory
		{
			get { return (BusinessObjectSummary)GetValue(SourceErtsInventoryProperty); }
			set { SetValue(SourceErtsInventoryProperty, value); }
		}

		/// <summary>
		/// Adds the delivered status segment to the FSA consignment from the BusinessObject inventory/summary.
		/// </summary>
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			//check workflow parameters
			CYRETIX.Common.Guard.Check.PropertyNotNull(FsaConsignmentToPopulate, this.GetMemberName(x => x.FsaConsignmentToPopulate));
			CYRETIX.Common.Guard.Check.PropertyNotNull(SourceErtsInventory, this.GetMemberName(x => x.SourceErtsInventory));

			CargoImpFsaFsuAirportAndDetailSegment cargoImpFsaFsuAirportAndDetailSegment =
				FsaConsignmentToPopulate.AddConsignmentDelivered();

			IEnumerable<DateTime> ertsDeliveryDepartureDateTimes = null;

			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
			var inventory = (ErtsInventory) SourceErtsInventory.GetBusinessObject(persistenceManager);

			if (inventory.ErtsReleaseNotes != null)
			{
				ertsDeliveryDepartureDateTimes =
					inventory.ErtsReleaseNotes.Where(
						ertsReleaseNote =>
						ertsReleaseNote.ErtsDelivery != null && ertsReleaseNote.ErtsDelivery.ModifiedOn.HasValue).
						OrderByDescending(ertsReleaseNote => ertsReleaseNote.ErtsDelivery.ModifiedOn).
						Select(ertsReleaseNote => ertsReleaseNote.ErtsDelivery.ModifiedOn.Value);
			}

			// Day and month are taken from the latest delivery date recorded against the release notes.
			if (ertsDeliveryDepartureDateTimes != null && ertsDeliveryDepartureDateTimes.Count() > 0)
			{
				cargoImpFsaFsuAirportAndDetailSegment.DateTime.Day = ertsDeliveryDepartureDateTimes.First().ToString("dd");
				cargoImpFsaFsuAirportAndDetailSegment.DateTime.Month = ertsDeliveryDepartureDateTimes.First().ToString("MMM", System.Globalization.CultureInfo.InvariantCulture);
			}

			// Airport Code is the IATA airport code for the destination port of the goods
			cargoImpFsaFsuAirportAndDetailSegment.AirportCode = inventory.DestinationUnLocation.IataPortCode;

			// Shipment Description Code 'T' indicates Total delivery completed
			// Shipment Description Code 'P' indicates Partially delivered
			if (inventory.PiecesExpected.HasValue && inventory.PiecesDelivered.Equals(inventory.PiecesExpected))
				cargoImpFsaFsuAirportAndDetailSegment.ShipmentDescriptionCode = "T";
			else if (inventory.PiecesExpected.HasValue && inventory.PiecesDelivered < inventory.PiecesExpected)
				cargoImpFsaFsuAirportAndDetailSegment.ShipmentDescriptionCode = "P";

			// Number of pieces actually delivered
			cargoImpFsaFsuAirportAndDetailSegment.NumberOfPieces = inventory.PiecesDelivered.ToString();


			// For the detail segment, we show the agent code and name with
			// other characters banned
			if (inventory.Agent != null)
			{
				var agentName = new StringBuilder(inventory.Agent.Code + " " + inventory.Agent.AgentName);
				agentName.Replace(" & ", " AND ");
				string agentNameStripped = Regex.Replace(agentName.ToString(), @"[().\-\@'\"":;<>\[\]{}!£$%^&*_+#~/`¬?,]", " ",
				                                         RegexOptions.IgnoreCase);
				cargoImpFsaFsuAirportAndDetailSegment.Detail = agentNameStripped;
			}
			return ActivityExecutionStatus.Closed;
		}
	}
}
