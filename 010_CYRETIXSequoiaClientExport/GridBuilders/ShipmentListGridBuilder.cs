/*
 * Builds the main shipment list grid, bound to ShipmentListViewObject rows, with a context menu.
 * Most columns take their field name from a lambda through Utilities.GetMemberName, so the bound
 * name is written against the view object's members and not as a literal string. Origin,
 * destination and voyage have no direct member and come from converters instead. Some columns are
 * created hidden by default, covering master UCR, master, house, voyage date, voyage, vessel and
 * state. Every column is read-only, and ConfigureGridSettings makes the whole grid read-only and
 * single-select.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Export.Properties;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    public class ShipmentListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // GetMemberName turns the lambda into the member name ShipmentTypeDescription, which
            // becomes the column's bound field. Each later bound column uses the same pattern with
            // its own member.
            GridViewAdapter.AddColumn(Resources.ShipmentTypeColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentTypeDescription), 120)
                .DefaultPosition(100)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentReferenceColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentReference), 80)
                .DefaultPosition(200)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentCategoryColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentCategoryDescription), 150)
                .DefaultPosition(300)
                .ReadOnly(true).CreateColumn();

            // Origin and destination are unbound columns whose cell values come from
            // ShipmentListOriginPortDataConverter and ShipmentListDestinationPortDataConverter.
            // Unlike the bound columns, these two calls do not set ReadOnly(true) on the column.
            GridViewAdapter.AddColumn(Resources.ShipmentOriginColumnCaption, "UnboundShipmentListGridOriginColumn", 65)
                .DefaultPosition(400)
                .UnboundConverter(new ShipmentListOriginPortDataConverter())
                .CreateColumn();
           
            GridViewAdapter.AddColumn(Resources.ShipmentDestinationColumnCaption, "UnboundShipmentListGridDestinationnColumn", 65)
                .DefaultPosition(500)
                .UnboundConverter(new ShipmentListDestinationPortDataConverter())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentConsignorColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ConsignorName), 150)
                .DefaultPosition(600)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentConsigneeColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ConsigneeName), 150)
                .DefaultPosition(700)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentPackagesColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Packages), 60)
                .DefaultPosition(800)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentGrossWeightColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.GrossWeight), 80)
                .DefaultPosition(900)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentGoodsDescriptionColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.GoodsDescription), 100)
                .DefaultPosition(1000)
                .ReadOnly(true).CreateColumn();

            // DefaultVisible(false) creates the column but hides it at first. This applies to
            // master UCR, master, house, voyage date, voyage, vessel and state, so they exist in
            // the grid but do not show unless displayed later.
            GridViewAdapter.AddColumn(Resources.ShipmentMasterUcrColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.MasterUcr), 100)
                .DefaultPosition(1100)
                .DefaultVisible(false).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentMasterColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Master), 80)
                .DefaultPosition(1200)
                .DefaultVisible(false).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.House), 80)
                .DefaultPosition(1300)
                .DefaultVisible(false).ReadOnly(true).CreateColumn();

            // The "d" format with the DateTime mask shows ShipmentDate as a short date with no
            // time part.
            GridViewAdapter.AddColumn(Resources.ShipmentVoyageDateColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentDate), 90)
                .DefaultPosition(1400)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .ReadOnly(true).DefaultVisible(false).CreateColumn();

            // The voyage column is unbound, and its text is built by VoyageDetailDataConverter. It
            // is read-only and hidden by default, like the other voyage and vessel columns.
            GridViewAdapter.AddColumn(Resources.ShipmentVoyageColumnCaption, "UnboundShipmentListGridVoyageColumn", 80)
                .DefaultPosition(1500)
                .UnboundConverter(new VoyageDetailDataConverter())
                .ReadOnly(true).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentVesselNameColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.Vessel), 80)
                .DefaultPosition(1600)
                .ReadOnly(true).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsolidationListStateCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentStateDescription), 120)
                .DefaultPosition(1700)
                .ReadOnly(true).DefaultVisible(false).CreateColumn();

            // The container numbers column is visible by default, at position 1800 and 200 pixels
            // wide, the widest column here.
            GridViewAdapter.AddColumn(Resources.ShipmentContainerNumbersColumnCaption, Utilities.GetMemberName<ShipmentListViewObject>(x => x.ShipmentContainers), 200)
                .DefaultPosition(1800)
                .ReadOnly(true).CreateColumn();
        }

        /// <summary>
        /// Unlike the other builders in this folder, this grid sets a ContextMenuUri and does not
        /// change AllowGroupBy.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://shipmentListContextMenu";
        }
    }
}
