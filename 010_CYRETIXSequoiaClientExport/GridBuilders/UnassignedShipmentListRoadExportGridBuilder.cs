/*
 * Builds the list of unassigned shipments for road export, in which each row is a
 * CheckableDataRowObject wrapping a Shipment so the user can tick rows. The check column binds to
 * the wrapper's CheckedStatus. Bound shipment fields use "Target."-prefixed paths from the
 * Shipment descriptor. Origin and destination are unbound and come from their own converters.
 * ConfigureGridSettings allows multi-row selection and turns off the border, best-fit options and
 * grouping.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Export.DataConverters;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    internal class UnassignedShipmentListRoadExportGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The descriptor supplies Shipment property names. These are relative to the shipment,
            // not to the wrapper row, which is why each bound name below gets the "Target."
            // prefix.
            ShipmentPropertyDescriptor shipmentDescriptor = EntityPropertyDescriptors.Shipment;

            // The check column is the only editable one. Sorting and filtering are both off for
            // it, and position 0 places it before the data columns.
            GridViewAdapter.AddColumn(string.Empty, Utilities.GetMemberName<CheckableDataRowObject<Shipment>>(x => x.CheckedStatus), 50)
                .DefaultPosition(0)
                .ReadOnly(false)
                .AllowFilter(false)
                .AllowSort(false)
                .CreateColumn();

            // The resulting path, for example Target.ShipmentReference, reads through the wrapper
            // into the wrapped Shipment.
            GridViewAdapter.AddColumn(Resources.ShipmentReferenceColumnCaption, "Target." + shipmentDescriptor.ShipmentReference.Name, 80)
                .DefaultPosition(100)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentConsignorColumnCaption, "Target." + shipmentDescriptor.Consignor.Name_.Name, 150)
                .DefaultPosition(200)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentConsigneeColumnCaption, "Target." + shipmentDescriptor.Consignee.Name_.Name, 150)
                .DefaultPosition(300)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentMasterColumnCaption, "Target." + shipmentDescriptor.Master.Name, 80)
                .DefaultPosition(400)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption, "Target." + shipmentDescriptor.House.Name, 80)
                .DefaultPosition(500)
                .ReadOnly(true).CreateColumn();

            // The port columns use the Unassigned… converters in this project's DataConverters
            // namespace. They reuse the same unbound field names as the main shipment list grid,
            // and they do not set a read-only flag.
            GridViewAdapter.AddColumn(Resources.ShipmentOriginColumnCaption, "UnboundShipmentListGridOriginColumn", 65)
                .DefaultPosition(600)
                .UnboundConverter(new UnassignedShipmentListOriginPortDataConverter())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentDestinationColumnCaption, "UnboundShipmentListGridDestinationnColumn", 65)
                .DefaultPosition(700)
                .UnboundConverter(new UnassignedShipmentListDestinationPortDataConverter())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentPackagesColumnCaption, "Target." + shipmentDescriptor.Packages.Name, 60)
                .DefaultPosition(800)
                .ReadOnly(true).CreateColumn();

            // Packages and gross weight are plain read-only columns here, 60 pixels wide, with no
            // footer totals.
            GridViewAdapter.AddColumn(Resources.ShipmentGrossWeightColumnCaption, "Target." + shipmentDescriptor.GrossWeight.Name, 60)
                .DefaultPosition(900)
                .ReadOnly(true).CreateColumn();
        }

        /// <summary>
        /// Grid-level ReadOnly is left unchanged, so editing is governed by the column flags, where
        /// only the check column has ReadOnly(false).
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Enable multiple row selections
            GridViewAdapter.AllowMultipleRowSelect = true;

            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
