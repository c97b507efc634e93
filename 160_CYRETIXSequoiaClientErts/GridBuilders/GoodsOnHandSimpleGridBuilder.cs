/*
 * Builds a reduced goods-on-hand grid over IGoodsOnHandDataRow: available, goods description,
 * warehouse location and warehouse location reference, at positions 10 to 40, with no air waybill
 * or split columns. It is read-only at grid level and shares the goods-on-hand context menu with
 * the consolidation variant.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.GoodsOnHand;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    /// <summary>
    /// Provides a mechanism for instantiating and configuring a grid view.
    /// </summary>
    public class GoodsOnHandSimpleGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {

            GridViewAdapter.AddColumn(
                    Resources.Available,
                    Utilities.GetMemberName((IGoodsOnHandDataRow x) => x.Available),
                    60)
                .DefaultPosition(10)
                .CreateColumn();
            GridViewAdapter.AddColumn(
                    Resources.GoodsDescriptionCaption,
                    Utilities.GetMemberName((IGoodsOnHandDataRow x) => x.GoodsDescription),
                    120)
                .DefaultPosition(20)
                .CreateColumn();
            GridViewAdapter.AddColumn(
                    Resources.WarehouseLocationCaption,
                    Utilities.GetMemberName((IGoodsOnHandDataRow x) => x.Location),
                    120)
                .DefaultPosition(30)
                .CreateColumn();

            // The warehouse location reference column appears only in this variant, next to the
            // Location column.
            GridViewAdapter.AddColumn(
                    Resources.WarehouseLocationReferenceCaption,
                    Utilities.GetMemberName((IGoodsOnHandDataRow x) => x.WarehouseLocationReference),
                    120)
                .DefaultPosition(40)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // This variant is read-only at grid level, whereas the consolidation variant sets this
            // flag to false while binding the same row interface.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;

            GridViewAdapter.ContextMenuUri = "contextMenu://goodsOnHand";

        }
    }
}
