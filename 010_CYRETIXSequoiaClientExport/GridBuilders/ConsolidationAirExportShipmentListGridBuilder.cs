/*
 * Configures a read-only grid of ConsolidationShipmentDataRow items in which several rows can be
 * selected at once. ConfigureColumns adds nine columns, each bound to a row property named through
 * Utilities.GetMemberName, and two of these columns carry sum summaries. ConfigureGridSettings
 * sets the grid's flags, and both methods override hooks of GridBuilderBase.
 */
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    public class ConsolidationAirExportShipmentListGridBuilder : GridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Each field name comes from a lambda over ConsolidationShipmentDataRow, so a renamed
        /// property fails to compile instead of silently breaking the binding. The DefaultPosition
        /// values run from 100 to 900 in steps of 100, in declaration order. The Packages and
        /// GrossWeight columns add SummaryItemType.Sum, a DevExpress summary that totals the column
        /// across the rows, and CreateColumn ends each fluent chain.
        /// </summary>
        protected override void ConfigureColumns()
        {

            // FHL No
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentGridHouseCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>( x => x.House ), 80)
                .DefaultPosition(100)
                .CreateColumn();

            // Consignor
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentConsignorCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Consignor), 150)
                .DefaultPosition( 200 )
                .CreateColumn();

            // Consignee
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentConsigneeCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Consignee), 150)
                .DefaultPosition(300)
                .CreateColumn();

            // Goods Desc
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentGoodsDescriptionCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.GoodsDescription), 145)
                .DefaultPosition(400)
                .CreateColumn();

            // Origin
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentOriginCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Origin), 65)
                .DefaultPosition( 500 )
                .CreateColumn();

            // Destination
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentDestinationCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Destination), 65)
                .DefaultPosition(600)
                .CreateColumn();

            // Packages
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentPackagesCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Packages), 60)
                .Summary( SummaryItemType.Sum )
                .DefaultPosition(700)
                .CreateColumn();

            // Gross Weight
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentGrossWeightCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.GrossWeight), 60)
                .DefaultPosition( 800 )
                .Summary( SummaryItemType.Sum )
                .CreateColumn();

            // FHL Status
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationAirExportShipmentFhlStatusCaption,
                    Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.FhlStatus), 200)
                .DefaultPosition( 900 )
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Several rows can be selected at once here, unlike in the other two grid builders,
            // while the grid stays read-only and has no border.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;

            // Best-fit options and grouping are turned off, and column customisation is left at
            // its default because it is not set here.
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion        
    }
}
