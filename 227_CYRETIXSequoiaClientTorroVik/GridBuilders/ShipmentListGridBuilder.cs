/*
 * Sets up two read-only grids of road import shipments.
 * ConsolidationRoadImportShipmentListGridBuilder binds seven columns to
 * ConsolidationShipmentDataRow members, sums packages in a summary, and lets several rows be
 * selected together. RoadImportShipmentListGridBuilder binds ShipmentListViewObject members, takes
 * origin and destination from port data converters, and marks six columns as not visible by
 * default. Each class adds its columns in ConfigureColumns and sets its grid switches in
 * ConfigureGridSettings, both overriding GridBuilderBase.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    /// <summary>
    /// Shows ConsolidationShipmentDataRow rows; its columns make no ReadOnly call of their own and
    /// depend on the grid-wide ReadOnly set in ConfigureGridSettings.
    /// </summary>
    public class ConsolidationRoadImportShipmentListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.ConsolidationRoadImportShipmentGridHouseCaption,
                Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.House), 80)
                .DefaultPosition(100).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsolidationRoadImportShipmentConsignorCaption,
                Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Consignor), 150)
                .DefaultPosition(200).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsolidationRoadImportShipmentConsigneeCaption,
                Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Consignee), 150)
                .DefaultPosition(300).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsolidationRoadImportShipmentGoodsDescriptionCaption,
                Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.GoodsDescription), 145)
                .DefaultPosition(400).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsolidationRoadImportShipmentOriginCaption,
                Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Origin), 65)
                .DefaultPosition(500).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsolidationRoadImportShipmentDestinationCaption,
                Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Destination), 65)
                .DefaultPosition(600).CreateColumn();
            // The Sum summary adds the Packages values, so rows holding 3, 5 and 12 packages give
            // a total of 20.
            GridViewAdapter.AddColumn(Resources.ConsolidationRoadImportShipmentPackagesCaption,
                Utilities.GetMemberName<ConsolidationShipmentDataRow>(x => x.Packages), 60).Summary(DevExpress.Data.SummaryItemType.Sum)
                .DefaultPosition(700).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Several rows can be selected at once here, whereas every other grid in this
            // namespace sets this to false.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Grouping is switched off here, while RoadImportShipmentListGridBuilder leaves
            // AllowGroupBy as GridBuilderBase has it.
            GridViewAdapter.AllowGroupBy = false;
        }
    }

    /// <summary>
    /// Shows ShipmentListViewObject rows; every column calls ReadOnly(true), and the default
    /// positions cover 100 to 1700 in steps of 100.
    /// </summary>
    public class RoadImportShipmentListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.ShipmentTypeColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentTypeDescription), 120)
                .DefaultPosition(100).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentReferenceColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentReference), 80)
                .DefaultPosition(200).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentCategoryColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentCategoryDescription), 150)
                .DefaultPosition(300).ReadOnly(true).CreateColumn();

            // Unbound column: its name is a free string, and its text comes from
            // ShipmentListOriginPortDataConverter rather than from a view object member.
            GridViewAdapter.AddColumn(Resources.ShipmentOriginColumnCaption, "UnboundShipmentListGridOriginColumn", 65)
                .DefaultPosition(400).UnboundConverter(new ShipmentListOriginPortDataConverter()).CreateColumn();

            // Destination counterpart of the unbound origin column, using its name string exactly
            // as written.
            GridViewAdapter.AddColumn(Resources.ShipmentDestinationColumnCaption, "UnboundShipmentListGridDestinationnColumn", 65)
                .DefaultPosition(500).UnboundConverter(new ShipmentListDestinationPortDataConverter()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentConsignorColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ConsignorName), 150)
                .DefaultPosition(600).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentConsigneeColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ConsigneeName), 150)
                .DefaultPosition(700).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentPackagesColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Packages), 60)
                .DefaultPosition(800).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentGrossWeightColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.GrossWeight), 80)
                .DefaultPosition(900).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentGoodsDescriptionColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.GoodsDescription), 120)
                .DefaultPosition(1000).ReadOnly(true).CreateColumn();

            // The widest column in this grid at 200, bound to the ShipmentContainers member.
            GridViewAdapter.AddColumn(Resources.ShipmentContainerNumbersColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentContainers), 200)
                .DefaultPosition(1100).ReadOnly(true).CreateColumn();

            // First of six columns marked DefaultVisible(false); it binds Voyage under the vehicle
            // registration caption. It is declared before the columns at 1200 to 1400, but its
            // position value of 1500 is higher than all three.
            GridViewAdapter.AddColumn(Resources.VehicleRegistrationColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Voyage), 80)
                .DefaultPosition(1500).ReadOnly(true).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentMasterColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Master), 80)
                .DefaultPosition(1200).DefaultVisible(false).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.House), 80)
                .DefaultPosition(1300).DefaultVisible(false).ReadOnly(true).CreateColumn();

            // DateOnly mask with the "d" format string, which in .NET is the culture's short date
            // pattern, applied to ShipmentDate.
            GridViewAdapter.AddColumn(Resources.ShipmentDateHouseColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentDate), 80)
                .DefaultPosition(1400).Mask(CYRETIXMaskType.DateOnly, "d").ReadOnly(true).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(Resources.TrailerNumberColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.TrailerNumber), 80)
                .DefaultPosition(1600).ReadOnly(true).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsolidationListStateCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentStateDescription), 120)
                .DefaultPosition(1700).ReadOnly(true).DefaultVisible(false).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Only this grid and the agent inventory prearrival grid set ContextMenuUri; the two
            // consolidation grids leave it unset.
            GridViewAdapter.ContextMenuUri = "contextMenu://shipmentListContextMenu";
        }
    }
}
