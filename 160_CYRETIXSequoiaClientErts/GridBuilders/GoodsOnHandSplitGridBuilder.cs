/*
 * Configures the split grid on the goods-on-hand screen, whose rows implement IGoodsOnHandDataRow.
 * Its columns are split reference, available, goods description and warehouse location, each bound
 * by the member name from Utilities.GetMemberName. ConfigureGridSettings leaves the grid editable,
 * single-select and borderless, without grouping or filtering, and attaches the goodsOnHand
 * context menu.
 */
using System.ComponentModel;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.GoodsOnHand;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class GoodsOnHandSplitGridBuilder : GridBuilderBase
    {
        #region Overrides of GridBuilderBase

        protected override void ConfigureColumns()
        {
            // Positions start at 10 here rather than 0, but only their relative order matters
            // between these four columns.
            GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, Utilities.GetMemberName<IGoodsOnHandDataRow>(x => x.SplitReferenceNumber), 45).DefaultPosition(10).CreateColumn();
            GridViewAdapter.AddColumn(Resources.Available, Utilities.GetMemberName<IGoodsOnHandDataRow>(x => x.Available), 60).DefaultPosition(20).CreateColumn();
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, Utilities.GetMemberName<IGoodsOnHandDataRow>(x => x.GoodsDescription), 120).DefaultPosition(30).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseLocationCaption, Utilities.GetMemberName<IGoodsOnHandDataRow>(x => x.Location), 120).DefaultPosition(40).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // Unlike the lookup grids, this grid is not read-only, so its cells can be edited in
            // place.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://goodsOnHand";
        }

        #endregion
    }
}
