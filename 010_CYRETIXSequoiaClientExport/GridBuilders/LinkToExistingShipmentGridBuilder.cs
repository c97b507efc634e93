/*
 * Builds the read-only, single-selection grid that lists shipments to pick from when linking to an
 * existing shipment. ConfigureColumns adds eight columns bound to Shipment property paths taken
 * from EntityPropertyDescriptors, so the bound field names follow the descriptors rather than
 * literal strings. ConfigureGridSettings turns off editing, multi-row selection, best-fit options
 * and grouping. The base GridBuilderBase decides when the two overrides run.
 */
using System.ComponentModel.Design;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    public class LinkToExistingShipmentGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Each column is read-only and gets a caption from Resources, a bound property path and a
        /// width in pixels. Related fields such as consignee name and origin or destination port
        /// code are reached through nested descriptors like Consignee.Name_ and
        /// Origin.IataPortCode.
        /// </summary>
        protected override void ConfigureColumns()
        {
            ShipmentPropertyDescriptor shipmentDescriptor = EntityPropertyDescriptors.Shipment;

            GridViewAdapter.AddColumn(Resources.LinkToExistingShipmentGridReferenceColumn, shipmentDescriptor.ShipmentReference.Name, 85)
                .ReadOnly(true).DefaultPosition(100).CreateColumn();

            GridViewAdapter.AddColumn(Resources.LinkToExistingShipmentGridConsigneeColumn, shipmentDescriptor.Consignee.Name_.Name, 150)
                .ReadOnly(true).DefaultPosition(200).CreateColumn();

            GridViewAdapter.AddColumn(Resources.LinkToExistingShipmentGridMasterColumn, shipmentDescriptor.Master.Name, 80)
                .ReadOnly(true).DefaultPosition(300).CreateColumn();

            GridViewAdapter.AddColumn(Resources.LinkToExistingShipmentGridHouseColumn, shipmentDescriptor.House.Name, 80)
                .ReadOnly(true).DefaultPosition(400).CreateColumn();

            GridViewAdapter.AddColumn(Resources.LinkToExistingShipmentGridOriginColumn, shipmentDescriptor.Origin.IataPortCode.Name, 80)
                .ReadOnly(true).DefaultPosition(500).CreateColumn();

            GridViewAdapter.AddColumn(Resources.LinkToExistingShipmentGridDestinationColumn, shipmentDescriptor.Destination.IataPortCode.Name, 80)
               .ReadOnly(true).DefaultPosition(600).CreateColumn();

            GridViewAdapter.AddColumn(Resources.LinkToExistingShipmentGridPackagesColumn, shipmentDescriptor.Packages.Name, 75)
                .ReadOnly(true).DefaultPosition(700).CreateColumn();

            // This column is added last but has default position 450. By that value it ranks
            // between House (400) and Origin (500), so the order in which the calls are made does
            // not set the column order.
            GridViewAdapter.AddColumn(Resources.LinkToExistingShipmentGridMasterColumn, shipmentDescriptor.MasterUcr.Name, 100)
                .ReadOnly(true).DefaultPosition(450).CreateColumn();
        }

        /// <summary>
        /// Only one shipment can be selected, and the grid is read-only at grid level. This matches
        /// the ReadOnly(true) set on every column above.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
