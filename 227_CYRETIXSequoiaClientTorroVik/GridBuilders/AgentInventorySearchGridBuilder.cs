/*
 * Sets up a read-only grid of agent inventory search results. ConfigureColumns adds each column
 * through a fluent chain: AddColumn with caption, member name and width, then DefaultPosition, an
 * optional converter or mask, and CreateColumn. ConfigureGridSettings then sets the grid-wide
 * flags. Both are overrides of hooks on SequoiaEntityGridBuilderBase, which owns GridViewAdapter.
 * Most columns bind to IAgentInventorySummary properties by name, while two unbound columns get
 * their cell values from converters.
 */
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.TorroVik.DataConverters;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;

namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    /// <summary>
    /// The base class is named in full here, while ListAgentInventoryGridBuilder derives from
    /// GridBuilderBase. Their column sets are near copies, so a change to a shared column has to be
    /// made in each file to keep them alike.
    /// </summary>
    public class AgentInventorySearchGridBuilder : CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// DefaultPosition values step by 10, and some columns sit in the gaps (105, 125, 145). A
        /// new column can go between two others without renumbering: for example, 115 places it
        /// between origin at 110 and destination at 120.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // GetMemberName turns the lambda into the property name string, so renaming ShedCode
            // on the interface breaks the build instead of leaving a stale string literal.
            GridViewAdapter.AddColumn(Resources.ConsignmentShedCodeCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.ShedCode), 60)
                .DefaultPosition(10).CreateColumn();
            GridViewAdapter.AddColumn(Resources.AirportOfArrivalColumnCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.PortOfArrival), 60)
                .DefaultPosition(20).CreateColumn();
            // Unbound column: its name is a fixed literal and AirWaybillMasterDataConverter
            // computes the cell value for each row.
            GridViewAdapter.AddColumn(Resources.ConsignmentMasterAirWaybillCaption, "UnboundAirWaybillColumn", 100)
                .UnboundConverter(new AirWaybillMasterDataConverter())
                .DefaultPosition(30).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentHouseAirWaybillCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.AirWaybillHouse), 80)
                .DefaultPosition(40).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.AirWaybillSplitReference), 45)
                .DefaultPosition(50).CreateColumn();
            GridViewAdapter.AddColumn(Resources.Status1Caption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.Status1Set), 65)
                .DefaultPosition(60).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentPiecesExpectedCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.PiecesExpected), 50).
                DefaultPosition(70).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentPiecesReceivedCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.PiecesReceived), 50)
                .DefaultPosition(80).CreateColumn();
            GridViewAdapter.AddColumn(Resources.GrossWeightCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.GrossWeight), 80)
                .DefaultPosition(90).CreateColumn();
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.GoodsDescription), 140)
                .DefaultPosition(100).CreateColumn();
            GridViewAdapter.AddColumn(Resources.AgentReferenceColumnCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.AgentReference), 120)
                .DefaultPosition(105).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentOriginCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.OriginPort), 60)
                .DefaultPosition(110).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentDestinationCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.DestinationPort), 60)
                .DefaultPosition(120).CreateColumn();
            GridViewAdapter.AddColumn(Resources.SdcCodeColumnCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.SdcCode), 80)
                .DefaultPosition(125).CreateColumn();
            // Second unbound column, with its own converter. Its literal name differs from the
            // other unbound one, and any new unbound name should stay distinct from these and from
            // the bound property names.
            GridViewAdapter.AddColumn(Resources.FlightDetailsCaption, "UnboundFlightInfoColumn", 100)
                .UnboundConverter(new AgentInventoryFlightDetailsDataConverter())
                .DefaultPosition(130).CreateColumn();
            GridViewAdapter.AddColumn(Resources.AgentCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.AgentCode), 50)
                .DefaultPosition(140).CreateColumn();
            GridViewAdapter.AddColumn(Resources.CustomsStatusCodeColumnCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.CustomsStatusCode), 130)
                .DefaultPosition(145).CreateColumn();
            GridViewAdapter.AddColumn(Resources.CustomsStatusCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.CustomsSummaryText), 150)
                .DefaultPosition(150).CreateColumn();
            GridViewAdapter.AddColumn(Resources.InventoryStatusCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.InventoryStatus), 150)
                .DefaultPosition(160).CreateColumn();
            // DateShort with the .NET standard format "g" shows general date with short time, for
            // example 6/15/2009 1:45 PM under en-US culture. CreatedOn below uses the same mask.
            GridViewAdapter.AddColumn(Resources.CustomsStatusTimeCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.StatusTime), 150)
                .DefaultPosition(170).Mask(CYRETIXMaskType.DateShort, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CreationDateCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.CreatedOn), 120)
                .DefaultPosition(180).Mask(CYRETIXMaskType.DateShort, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.Status2Caption, Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Status2SetDisplayValue), 40).
                DefaultPosition(190).CreateColumn();
            GridViewAdapter.AddColumn(Resources.JobReferenceColumnCaption, Utilities.GetMemberName<IAgentInventorySummary>(x => x.JobReference), 120)
                .DefaultPosition(200).CreateColumn();
        }

        /// <summary>
        /// One row at a time, no border, no editing and no best-fit options. The context menu is
        /// chosen by this URI string, the same one the list grid uses, so both grids get the same
        /// menu.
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
