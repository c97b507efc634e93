/*
 * Sets up the agent inventory list grid, whose rows are AgentInventoryListViewObject instances
 * bound by property name. Up to position 200 it follows AgentInventorySearchGridBuilder column for
 * column. It leaves out agent reference, SDC code and customs status code, and after position 200
 * it adds handling codes, temporary storage end date, modified date and external reference.
 * GridViewAdapter comes from GridBuilderBase, and the two protected overrides are its hooks: one
 * fills the column set, the other applies the grid-wide flags.
 */
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.TorroVik.DataConverters;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Client.TorroVik.Properties;

namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    public class ListAgentInventoryGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Positions run from 10 to 240 in steps of 10. A column given a value in a gap sorts
        /// between its neighbours without renumbering: for example, 105, which the search grid uses
        /// for agent reference, would land between goods description at 100 and origin at 110.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The lambdas name members of the view object, so the compiler checks that every bound
            // property exists on AgentInventoryListViewObject.
            GridViewAdapter.AddColumn(Resources.ConsignmentShedCodeCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.ShedCode), 60)
                .DefaultPosition(10).CreateColumn();
            GridViewAdapter.AddColumn(Resources.AirportOfArrivalColumnCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.PortOfArrival), 60)
                .DefaultPosition(20).CreateColumn();
            // Unbound column whose text AirWaybillMasterDataConverter builds per row, as in the
            // search grid.
            GridViewAdapter.AddColumn(Resources.ConsignmentMasterAirWaybillCaption, "UnboundAirWaybillColumn", 100)
                .UnboundConverter(new AirWaybillMasterDataConverter())
                .DefaultPosition(30).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentHouseAirWaybillCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.AirWaybillHouse), 80)
                .DefaultPosition(40).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.AirWaybillSplitReference), 45)
                .DefaultPosition(50).CreateColumn();
            // Status1Set carries the same DateShort "g" mask as the date columns below, unlike the
            // matching column in the search grid.
            GridViewAdapter.AddColumn(Resources.Status1Caption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Status1Set), 65)
                .DefaultPosition(60).Mask(CYRETIXMaskType.DateShort, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentPiecesExpectedCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.PiecesExpected), 50).
                DefaultPosition(70).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentPiecesReceivedCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.PiecesReceived), 50)
                .DefaultPosition(80).CreateColumn();
            GridViewAdapter.AddColumn(Resources.GrossWeightCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.GrossWeight), 80)
                .DefaultPosition(90).CreateColumn();
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.GoodsDescription), 140)
                .DefaultPosition(100).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentOriginCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.OriginPort), 60)
                .DefaultPosition(110).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentDestinationCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.DestinationPort), 60)
                .DefaultPosition(120).CreateColumn();
            // ReadOnly(true) marks this column read-only on its own, on top of the grid-wide
            // ReadOnly set in ConfigureGridSettings.
            GridViewAdapter.AddColumn(Resources.FlightDetailsCaption, "UnboundFlightInfoColumn", 100)
                .UnboundConverter(new AgentInventoryFlightDetailsDataConverter())
                .ReadOnly(true)
                .DefaultPosition(130).CreateColumn();
            GridViewAdapter.AddColumn(Resources.AgentCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.AgentCode), 50)
                .DefaultPosition(140).CreateColumn();
            GridViewAdapter.AddColumn(Resources.CustomsStatusCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.CustomsSummaryText), 150)
                .DefaultPosition(150).CreateColumn();
            GridViewAdapter.AddColumn(Resources.InventoryStatusCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.InventoryStatus), 150)
                .DefaultPosition(160).CreateColumn();
            // The "g" format is the .NET general date with short time pattern, for example
            // 6/15/2009 1:45 PM under en-US culture.
            GridViewAdapter.AddColumn(Resources.CustomsStatusTimeCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.StatusTime), 150)
                .DefaultPosition(170).Mask(CYRETIXMaskType.DateShort, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CreationDateCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.CreatedOn), 120)
                .DefaultPosition(180).Mask(CYRETIXMaskType.DateShort, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.Status2Caption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Status2SetDisplayValue), 40).
                DefaultPosition(190).CreateColumn();
            GridViewAdapter.AddColumn(Resources.JobReferenceColumnCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.JobReference), 120)
                .DefaultPosition(200).CreateColumn();
            // At 200 wide this is the widest column in the grid.
            GridViewAdapter.AddColumn(Resources.AgentInventoryCommunityHandlingCodesCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.CommunityHandlingCodes), 200)
                .DefaultPosition(210).CreateColumn();
            // DefaultVisible(false) registers this column and the next two but starts them hidden.
            // They keep positions 220 to 240 for whenever they are shown.
            GridViewAdapter.AddColumn(Resources.AgentInventoryTemporaryStorageEndDateCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.TemporaryStorageEndDate), 120)
                .DefaultPosition(220).DefaultVisible(false)
                .Mask(CYRETIXMaskType.DateShort, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.AgentInventoryModifiedOnColumnCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.ModifiedOn), 120)
                .DefaultPosition(230).DefaultVisible(false)
                .Mask(CYRETIXMaskType.DateShort, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.AgentInventoryExternalReferenceColumnCaption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.ExternalReference), 170)
                .DefaultPosition(240).DefaultVisible(false)
                .CreateColumn();
        }

        /// <summary>
        /// Same flags and context menu URI as the search grid, so keep the two aligned if both
        /// grids should behave alike.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;

            GridViewAdapter.ContextMenuUri = "contextMenu://torroVikListContextMenu";
        }
    }
}
