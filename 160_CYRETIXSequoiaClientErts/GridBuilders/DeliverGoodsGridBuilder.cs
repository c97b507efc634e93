/*
 * Builds a grid listing goods to deliver, with nine columns bound to IDeliverGoodsDataRow members:
 * release note reference, shed, master, house and split air waybill parts, expected and released
 * piece counts, gross weight and description. Every column is read-only and the grid as a whole is
 * read-only too. Unlike the summary grids in this folder, it allows sorting and column filtering,
 * shows a border and sets no context menu.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.DeliverGoods;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    using CYRETIX.Sequoia.Client.Erts.Properties;

    /// <summary>
    /// Provides a mechanism for instantiating and configuring a grid view.
    /// </summary>
    public class DeliverGoodsGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Positions 10 to 90 in steps of ten set the initial left-to-right order, and the last
            // argument of AddColumn is the width, with the description column the widest at 200.
            GridViewAdapter.AddColumn(
                    Resources.DeliverGridReleaseNoteCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.Reference),
                    100)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.DeliverGridShedCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.Shed),
                    60)
                .DefaultPosition(20)
                .ReadOnly(true)
                .CreateColumn();

            // The master air waybill binds to AirWaybillFull, while house and split bind to their
            // own members, so the three parts of the waybill appear as three separate columns.
            GridViewAdapter.AddColumn(
                    Resources.DeliverGridMasterCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.AirWaybillFull),
                    100)
                .DefaultPosition(30)
                .ReadOnly(true)
                .CreateColumn();
            
            GridViewAdapter.AddColumn(
                    Resources.DeliverGridHouseCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.AirWaybillHouse),
                    80)
                .DefaultPosition(40)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.DeliverGridSplitCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.AirWaybillSplit),
                    40)
                .DefaultPosition(50)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.DeliverGridPiecesExpectedCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.NumberOfPiecesExpected),
                    40)
                .DefaultPosition(60)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.DeliverGridReleasedCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.NumberOfPiecesReleased),
                    80)
                .DefaultPosition(70)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.GrossWeightCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.GrossWeight),
                    60)
                .DefaultPosition(80)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.DeliverGridDescriptionCaption,
                    Utilities.GetMemberName((IDeliverGoodsDataRow x) => x.Description),
                    200)
                .DefaultPosition(90)
                .ReadOnly(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            // Column customisation is off, whereas filtering at 186 and sorting at 188 are on;
            // this is the only builder among these that turns column filtering on.
            GridViewAdapter.AllowColumnCustomisation = false;
            // Both the grid and each of its nine columns are set read-only.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.ShowBorder = true;
        }
    }
}
