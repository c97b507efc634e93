/*
 * Configures the read-only result grid for job searches, with one row per IJobFind entity.
 * ConfigureColumns adds twenty-seven columns at positions 100 to 2700; every one is 100 wide and
 * explicitly visible by default, and two carry date-time masks. The columns cover job-level
 * fields, the master, house and split references, shipment-level fields, and invoice and credit
 * note numbers. ConfigureGridSettings makes the grid single-selection and borderless and attaches
 * its own context menu.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    /// <summary>
    /// FindJob grid builder.
    /// </summary>
    public class FindJobGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configure grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Each column takes its field name from a lambda on IJobFind rather than a string
            // literal. The binding therefore follows the interface property, and removing that
            // property stops the build instead of leaving a stale name.
            GridViewAdapter.AddColumn(Resources.JobReferenceColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.JobReference), 100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobTypeColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.JobType), 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CustomerColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.Customer), 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            // Consignor and consignee here are job-level properties. The shipment consignee and
            // consignor at 1800 and 1900 bind to separate IJobFind properties.
            GridViewAdapter.AddColumn(Resources.ConsignorColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.Consignor), 100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.Consignee), 100)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.GoodsDescription), 100)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.OriginColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.Origin), 100)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DestinationColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.Destination), 100)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .CreateColumn();

            // Packages, gross weight and chargeable weight bind straight to IJobFind values, and
            // no mask is set on them here.
            GridViewAdapter.AddColumn(Resources.PackagesColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.Packages), 100)
                .DefaultPosition(900)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GrossWeightColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.GrossWeight), 100)
                .DefaultPosition(1000)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ChargeableWeightColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.ChargeableWeight), 100)
                .DefaultPosition(1100)
                .DefaultVisible(true)
                .CreateColumn();

            // ExternalJobReferences is a single column bound to one IJobFind property, so the cell
            // shows whatever that property holds for the job.
            GridViewAdapter.AddColumn(Resources.ExternalJobReferencesColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.ExternalJobReferences), 100)
                .DefaultPosition(1200)
                .DefaultVisible(true)
                .CreateColumn();

            // Creation time uses the DateTime mask with lower-case "g", the .NET short general
            // pattern that omits seconds, unlike the "G" used by the export ocean job list grid.
            GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.CreatedOn), 100)
                .DefaultPosition(1300)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.CreatedBy), 100)
                .DefaultPosition(1400)
                .DefaultVisible(true)
                .CreateColumn();

            // Master, house and split reference follow the creation details at positions 1500 to
            // 1700.
            GridViewAdapter.AddColumn(Resources.MasterColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.Master), 100)
                .DefaultPosition(1500)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.HouseColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.House), 100)
                .DefaultPosition(1600)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.SplitReferenceColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.SplitReference), 100)
                .DefaultPosition(1700)
                .DefaultVisible(true)
                .CreateColumn();

            // Shipment columns run from 1800 to 2500 and cover parties, ports, carrier, flight or
            // vessel, date and containers. Here the consignee comes before the consignor, the
            // reverse of the job-level pair at 400 and 500.
            GridViewAdapter.AddColumn(Resources.ShipmentConsigneeColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.ShipmentConsignee), 100)
                .DefaultPosition(1800)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentConsignorColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.ShipmentConsignor), 100)
                .DefaultPosition(1900)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentOriginColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.ShipmentOrigin), 100)
                .DefaultPosition(2000)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentDestinationColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.ShipmentDestination), 100)
                .DefaultPosition(2100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CarrierColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.Carrier), 100)
                .DefaultPosition(2200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FlightVesselColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.FlightVessel), 100)
                .DefaultPosition(2300)
                .DefaultVisible(true)
                .CreateColumn();

            // Shipment date uses the same "g" mask as creation time, and these are the only two
            // masked columns in this grid.
            GridViewAdapter.AddColumn(Resources.ShipmentDateColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.ShipmentDate), 100)
                .DefaultPosition(2400)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentContainersColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.ShipmentContainers), 100)
                .DefaultPosition(2500)
                .DefaultVisible(true)
                .CreateColumn();

            // Sales invoice and credit note numbers close the column set at 2600 and 2700. Their
            // bound properties are SalesInvoiceNumbers and CreditNoteNumbers.
            GridViewAdapter.AddColumn(Resources.SalesInvoicesColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.SalesInvoiceNumbers), 100)
                .DefaultPosition(2600)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CreditNotesColumnCaption, Utilities.GetMemberName<IJobFind>(x => x.CreditNoteNumbers), 100)
                .DefaultPosition(2700)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configure Grid settings
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Single-row selection, read-only cells, no border and best-fit options off match the
            // export ocean job list grid. The context menu URI is specific to this search grid.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://FindJobListcontextMenu";
        }
    }
}
