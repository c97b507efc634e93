/*
 * Sets up a grid whose rows are checkable wrappers around shipments, with the shipment itself
 * reached through each row's Target property. ConfigureColumns adds a checkbox column, read-only
 * shipment fields and two unbound columns filled by converter objects. ConfigureGridSettings sets
 * the grid's behaviour flags. Both are overrides of GridBuilderBase hooks.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Export.DataConverters;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;


namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    internal class UnassignedShipmentListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            ShipmentPropertyDescriptor descriptor = EntityPropertyDescriptors.Shipment;
            // The checkbox column has an empty caption and binds to CheckedStatus on the row
            // wrapper itself, not on Target. ReadOnly(false) leaves it editable, and filtering and
            // sorting are turned off for it.
            GridViewAdapter.AddColumn(string.Empty, Utilities.GetMemberName<CheckableDataRowObject<Shipment>>(x => x.CheckedStatus), 50)
                .DefaultPosition(0)
                .ReadOnly(false)
                .AllowFilter(false)
                .AllowSort(false)
                .CreateColumn();
            // Bound paths are "Target." plus the descriptor's property name, so they follow the
            // descriptor rather than a hand-typed string. Default positions step by 100, so this
            // column at 100 follows the checkbox at 0.
            GridViewAdapter.AddColumn(Resources.ShipmentReferenceColumnCaption, "Target." + descriptor.ShipmentReference.Name, 80)
                .DefaultPosition(100)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ShipmentConsignorColumnCaption, "Target." + descriptor.Consignor.Name_.Name, 150)
                .DefaultPosition(200)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ShipmentConsigneeColumnCaption, "Target." + descriptor.Consignee.Name_.Name, 150)
                .DefaultPosition(300)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption, "Target." + descriptor.House.Name, 80)
                .DefaultPosition(400)
                .ReadOnly()
                .CreateColumn();
            // The second argument here is only a key for an unbound column, not a property path.
            // The converter supplies the cell values, and no ReadOnly call is made.
            GridViewAdapter.AddColumn(Resources.ShipmentOriginColumnCaption, "UnboundShipmentListGridOriginColumn", 65)
                .DefaultPosition(500)
                .UnboundConverter(new UnassignedShipmentListOriginPortDataConverter())
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ShipmentDestinationColumnCaption, "UnboundShipmentListGridDestinationnColumn", 65)
                .DefaultPosition(600)
                .UnboundConverter(new UnassignedShipmentListDestinationPortDataConverter())
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ShipmentPackagesColumnCaption, "Target." + descriptor.Packages.Name, 60)
                .DefaultPosition(700)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ShipmentGrossWeightColumnCaption, "Target." + descriptor.GrossWeight.Name, 60)
                .DefaultPosition(800)
                .ReadOnly()
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
			// Multi-row selection works alongside the checkbox column. Grouping and best-fit
			// options are disabled.
			GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
			GridViewAdapter.AllowBestFitOptions = false;
	        GridViewAdapter.AllowGroupBy = false;
        }
    }
}
