/*
 * Lays out a wide, read-only report grid of job data under hard-coded English captions.
 * ConfigureColumns adds 41 columns: 39 are bound to members of IJobReport and two to members named
 * through IJobFind. Every column gets the same numeric size argument of 100 and is visible by
 * default. Positions run from 100 to 4100 in steps of 100, following call order.
 * ConfigureGridSettings then makes the grid single-select, borderless and read-only, and switches
 * off best-fit options.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders 
{
	/// <summary>
	/// Unlike the two other grid builders alongside it, this one derives from
	/// SequoiaEntityGridBuilderBase rather than GridBuilderBase.
	/// </summary>
	public class JobReportGridBuilder : SequoiaEntityGridBuilderBase
	{
		/// <summary>
		/// Each line is one complete fluent chain: caption, member name, size argument, position,
		/// any mask, visibility, then CreateColumn. The binding uses only the member name string,
		/// so captions such as "Mucr" or "Ducr" can differ from the property names MasterUcr and
		/// DeclarationUcr without affecting the data shown. Every column passes
		/// DefaultVisible(true) explicitly, so all 41 columns start visible. To add a column
		/// between two existing ones, give it a position in the gap, for example 1450 between House
		/// at 1400 and Split at 1500.
		/// </summary>
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn("Job Reference", Utilities.GetMemberName<IJobReport>(x => x.JobReference), 100).DefaultPosition(100).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Job Type", Utilities.GetMemberName<IJobReport>(x => x.JobType), 100).DefaultPosition(200).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Customer", Utilities.GetMemberName<IJobReport>(x => x.Customer), 100).DefaultPosition(300).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Consignor", Utilities.GetMemberName<IJobReport>(x => x.Consignor), 100).DefaultPosition(400).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Consignee", Utilities.GetMemberName<IJobReport>(x => x.Consignee), 100).DefaultPosition(500).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Origin", Utilities.GetMemberName<IJobReport>(x => x.Origin), 100).DefaultPosition(600).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Destination", Utilities.GetMemberName<IJobReport>(x => x.Destination), 100).DefaultPosition(700).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Description", Utilities.GetMemberName<IJobReport>(x => x.Description), 100).DefaultPosition(800).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Pieces", Utilities.GetMemberName<IJobReport>(x => x.Pieces), 100).DefaultPosition(900).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Gross Weight", Utilities.GetMemberName<IJobReport>(x => x.GrossWeight), 100).DefaultPosition(1000).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Chargeable Weight", Utilities.GetMemberName<IJobReport>(x => x.ChargeableWeight), 100).DefaultPosition(1100).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("External JobReferences", Utilities.GetMemberName<IJobReport>(x => x.ExternalJobReferences), 100).DefaultPosition(1200).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Master", Utilities.GetMemberName<IJobReport>(x => x.Master), 100).DefaultPosition(1300).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("House", Utilities.GetMemberName<IJobReport>(x => x.House), 100).DefaultPosition(1400).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Split", Utilities.GetMemberName<IJobReport>(x => x.Split), 100).DefaultPosition(1500).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Carrier", Utilities.GetMemberName<IJobReport>(x => x.Carrier), 100).DefaultPosition(1600).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Flight Vessel", Utilities.GetMemberName<IJobReport>(x => x.FlightVessel), 100).DefaultPosition(1700).DefaultVisible(true).CreateColumn();
			// "g" is the .NET general date with short time pattern, so the shipment date shows
			// hours and minutes but no seconds.
			GridViewAdapter.AddColumn("Shipment Date", Utilities.GetMemberName<IJobReport>(x => x.ShipmentDate), 100).DefaultPosition(1800).Mask(CYRETIXMaskType.DateTime, "g").DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Shipment Consignor", Utilities.GetMemberName<IJobReport>(x => x.ShipmentConsignor), 100).DefaultPosition(1900).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Shipment Consignee", Utilities.GetMemberName<IJobReport>(x => x.ShipmentConsignee), 100).DefaultPosition(2000).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Shipment Origin", Utilities.GetMemberName<IJobReport>(x => x.ShipmentOrigin), 100).DefaultPosition(2100).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Shipment Destination", Utilities.GetMemberName<IJobReport>(x => x.ShipmentDestination), 100).DefaultPosition(2200).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Shipment Containers", Utilities.GetMemberName<IJobReport>(x => x.ShipmentContainers), 100).DefaultPosition(2300).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Declaration Type", Utilities.GetMemberName<IJobReport>(x => x.DeclarationType), 100).DefaultPosition(2400).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Entry Number", Utilities.GetMemberName<IJobReport>(x => x.EntryNumber), 100).DefaultPosition(2500).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Movement Reference Number", Utilities.GetMemberName<IJobReport>(x => x.MovementReferenceNumber), 100).DefaultPosition(2600).DefaultVisible(true).CreateColumn();
			// The entry acceptance column uses the same "g" mask, so it matches the shipment date
			// format, with no seconds shown.
			GridViewAdapter.AddColumn("Entry Acceptance Date", Utilities.GetMemberName<IJobReport>(x => x.EntryAcceptanceDateTime), 100).DefaultPosition(2700).Mask(CYRETIXMaskType.DateTime, "g").DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Status", Utilities.GetMemberName<IJobReport>(x => x.Status), 100).DefaultPosition(2800).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Trader Reference", Utilities.GetMemberName<IJobReport>(x => x.TraderReference), 100).DefaultPosition(2900).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Representation", Utilities.GetMemberName<IJobReport>(x => x.Representation), 100).DefaultPosition(3000).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Badge", Utilities.GetMemberName<IJobReport>(x => x.Badge), 100).DefaultPosition(3100).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Mucr", Utilities.GetMemberName<IJobReport>(x => x.MasterUcr), 100).DefaultPosition(3200).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Route", Utilities.GetMemberName<IJobReport>(x => x.Route), 100).DefaultPosition(3300).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Ducr", Utilities.GetMemberName<IJobReport>(x => x.DeclarationUcr), 100).DefaultPosition(3400).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Ducr Part", Utilities.GetMemberName<IJobReport>(x => x.DeclarationUcrPart), 100).DefaultPosition(3500).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Declaration Consignor", Utilities.GetMemberName<IJobReport>(x => x.DeclarationConsignor), 100).DefaultPosition(3600).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Declaration Consignee", Utilities.GetMemberName<IJobReport>(x => x.DeclarationConsignee), 100).DefaultPosition(3700).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Transport Mode", Utilities.GetMemberName<IJobReport>(x => x.TransportMode), 100).DefaultPosition(3800).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Invoice Currency", Utilities.GetMemberName<IJobReport>(x => x.InvoiceCurrency), 100).DefaultPosition(3900).DefaultVisible(true).CreateColumn();
			// Only the member name is taken from the lambda. The IJobFind type just resolves it to
			// "SalesInvoiceNumbers", and the grid looks that name up on whatever row objects it is
			// given. The credit notes column on the next line works the same way with
			// CreditNoteNumbers.
			GridViewAdapter.AddColumn("Sales Invoices", Utilities.GetMemberName<IJobFind>(x => x.SalesInvoiceNumbers), 100).DefaultPosition(4000).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn("Credit Notes", Utilities.GetMemberName<IJobFind>(x => x.CreditNoteNumbers), 100).DefaultPosition(4100).DefaultVisible(true).CreateColumn();
		}

		/// <summary>
		/// These are the same four settings as the ocean job list grid, but no context menu URI is
		/// assigned here.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
		}
	}
}
