/*
 * Configures a read-only grid of ConsolidationShipmentDataRow items that shows master and house
 * references, consignor, consignee, goods description, origin, destination and package count.
 * ConfigureColumns adds eight bound columns and gives the packages column a sum summary.
 * ConfigureGridSettings allows several rows to be selected while turning off grouping, the border
 * and best-fit options.
 */
namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
    using CYRETIX.Sequoia.Client.Export.Properties;
    using DevExpress.Data;

    public class ConsolidationRoadExportShipmentListGridBuilder : Infrastructure.DevForce.GridBuilder.GridBuilderBase
    {
        /// <summary>
        /// No column chain here calls ReadOnly, so read-only behaviour comes only from the
        /// grid-wide flag set in ConfigureGridSettings. Widths range from 60 for packages to 150
        /// for the two party columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.ConsolidationRoadExportShipmentGridMasterCaption, Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Master), 80).DefaultPosition(100).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationRoadExportShipmentGridHouseCaption, Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.House), 80).DefaultPosition(200).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationRoadExportShipmentConsignorCaption, Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Consignor), 150).DefaultPosition(300).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationRoadExportShipmentConsigneeCaption, Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Consignee), 150).DefaultPosition(400).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationRoadExportShipmentGoodsDescriptionCaption, Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.GoodsDescription), 145).DefaultPosition(500).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationRoadExportShipmentOriginCaption, Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Origin), 65).DefaultPosition(600).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationRoadExportShipmentDestinationCaption, Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Destination), 65).DefaultPosition(700).CreateColumn();
            // Summary(SummaryItemType.Sum) asks the DevExpress grid for a total of the Packages
            // values. For example, rows holding 3 and 5 packages give a summary of 8.
            this.GridViewAdapter.AddColumn(Resources.ConsolidationRoadExportShipmentPackagesCaption, Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Packages), 60).Summary(SummaryItemType.Sum).DefaultPosition(800).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // This is the only builder among these grids that sets AllowMultipleRowSelect to true.
            this.GridViewAdapter.AllowMultipleRowSelect = true;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
