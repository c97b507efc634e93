/*
 * Sets up the grid for receiving a consolidation, with one ReceiveConsolidationDataRow per house
 * waybill. The first six columns show waybill, split, customs status, expected pieces, pieces
 * received so far and goods description, and all are marked read-only. The last three take input:
 * a pieces count, a warehouse location chosen through WarehouseLocationRepositoryHandler, and a
 * location reference. WarehouseLocationQuery and ErtsBadge must be set before ConfigureColumns
 * runs, because they are passed to the handler at that point.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class ReceiveConsolidationGridBuilder : GridBuilderBase, IReceiveConsolidationGridBuilder
    {
        /// <summary>
        /// Read once, when ConfigureColumns creates the location repository handler; it has to be
        /// assigned before that call.
        /// </summary>
        public RdbQuery WarehouseLocationQuery { get; set; }

        /// <summary>
        /// Passed with WarehouseLocationQuery to the location handler and needs the same ordering.
        /// </summary>
        public BusinessObjectModel.Badge ErtsBadge { get; set; }

        protected override void ConfigureColumns()
        {
            // Positions 10 to 60 form the read-only summary part of each row, which comes before
            // the input columns.
            this.GridViewAdapter.AddColumn(Resources.ConsignmentHouseAirWaybillCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.AirWaybillHouse), 80)
              .DefaultPosition(10)
              .DefaultVisible(true)
              .ReadOnly(true)
              .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.AirWaybillSplit), 40)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CustomsStatusCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.CustomsStatusSummary), 160)
              .DefaultPosition(30)
              .DefaultVisible(true)
              .ReadOnly(true)
              .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PiecesExpectedCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.PiecesExpected), 45)
              .DefaultPosition(40)
              .DefaultVisible(true)
              .ReadOnly(true)
              .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PiecesReceivedCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.PiecesReceivedToDate), 45)
              .DefaultPosition(50)
              .DefaultVisible(true)
              .ReadOnly(true)
              .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.GoodsDescription), 230)
              .DefaultPosition(60)
              .DefaultVisible(true)
              .ReadOnly(true)
              .CreateColumn();

            // This input column binds to PiecesReceived but carries the remaining-to-be-received
            // caption. It is not marked read-only, and its one-to-four-digit mask accepts 0 to
            // 9999.
            this.GridViewAdapter.AddColumn(Resources.PiecesRemainingToBeReceivedCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.PiecesReceived), 50)
              .DefaultPosition(70)
              .DefaultVisible(true)
              .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.RegEx, @"^[0-9]{1,4}$")
              .CreateColumn();

            // The drop-down comes from a new WarehouseLocationRepositoryHandler, built from the
            // query and badge held at this moment.
            this.GridViewAdapter.AddColumn(Resources.WarehouseLocationCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.Location), 100)
                                .DefaultPosition(80)
                                .DefaultVisible(true)
                .Repository(new WarehouseLocationRepositoryHandler(WarehouseLocationQuery, ErtsBadge))
                .CreateColumn();

            // This uses the same 1-to-50-character upper-case mask as the amend-goods-receipt
            // grid, so the location references entered in both grids follow one rule.
            this.GridViewAdapter.AddColumn(Resources.WarehouseLocationReferenceCaption, Utilities.GetMemberName<ReceiveConsolidationDataRow>(x => x.WarehouseLocationReference), 175)
                .DefaultPosition(90)
                .DefaultVisible(true)
                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>\{\}\[\]_\^#~@£\\$]{1,50}$")
                .CreateColumn();
        }

        /// <summary>
        /// Sorting stays on, while customisation, filtering and grouping are off, so the column set
        /// and layout stay fixed during receipt. The grid-level ReadOnly is not set here.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
        }

    }
}
