/*
 * Defines the columns and grid behaviour for a list of available stock items, where the user ticks
 * the items to remove. The base builder exposes GridViewAdapter, and the two overrides fill it in.
 * ConfigureColumns adds nine columns bound by member name to AvailableStockItemViewObject.
 * ConfigureGridSettings switches off sorting, filtering, grouping and column customisation. The
 * injected event aggregator is kept only so it can be handed to the tick-box column's editor
 * repository.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    using System;

    using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders.Repository;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;

    using Microsoft.Practices.Composite.Events;

    public class AvailableStockItemsForRemovalGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Set once in the constructor and used only to build the check-edit repository in
        /// ConfigureColumns.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        public AvailableStockItemsForRemovalGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Each binding field comes from Utilities.GetMemberName over a lambda, so renaming a
        /// view-object property updates the binding here instead of leaving a stale string.
        /// DefaultPosition rises by 10 from 100 to 180, which gives the left-to-right order the
        /// calls appear in.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Only this column gets an editor repository and has no ReadOnly call. Because the
            // grid itself is not read-only, the Incl tick box is the one cell the user can change.
            // The repository is typed on StockItemSelectedForRemovalEvent and receives the
            // aggregator.
            GridViewAdapter.AddColumn(
                "Incl",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.IsSelectedForRemoval),
                60)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Repository(new CheckEditRepository<StockItemSelectedForRemovalEvent>(m_EventAggregator))
                .CreateColumn();

            GridViewAdapter.AddColumn(
                "Receipt",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.IntoWarehouseDateTime),
                120)
                .DefaultPosition(110)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                "Stock Lot",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.StockLotNumber),
                150)
                .DefaultPosition(120)
                .ReadOnly()
                .CreateColumn();

            // The mask accepts up to 11 whole digits with an optional point and 1 to 3 decimals,
            // so 12345.678 fits and 1.2345 does not. The footer sums the column to three decimals,
            // so 1.5 and 2.25 show as 3.750.
            GridViewAdapter.AddColumn(
                "Qty in Stock",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.QuantityRemaining),
                100)
                .DefaultPosition(130)
                .ReadOnly()
                .Mask(CYRETIXMaskType.Numeric, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
                .CreateColumn();

            // Uses the same mask and footer total as Qty in Stock but is read-only, so the grid
            // only displays the removal quantity held on each view object.
            GridViewAdapter.AddColumn(
                "Removal Qty",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.RemovalQuantity),
                100)
                .DefaultPosition(140)
                .ReadOnly()
                .Mask(CYRETIXMaskType.Numeric, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
                .CreateColumn();

            GridViewAdapter.AddColumn(
                "Status",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.DutyPaidStatus),
                100)
                .DefaultPosition(150)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                "Pref",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.PreferenceCode),
                100)
                .DefaultPosition(160)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                "Serial No",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.SerialNumber),
                100)
                .DefaultPosition(170)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                "Description",
                Utilities.GetMemberName<AvailableStockItemViewObject>(x => x.GoodsDescription),
                150)
                .DefaultPosition(180)
                .ReadOnly()
                .CreateColumn();
        }

        /// <summary>
        /// With single-row selection and no sorting, filtering or grouping, rows stay in the order
        /// they are supplied. Best-fit sizing is the only layout option left on.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = false; // Ensures edit controls appear when clicked on - specific columns marked as read-only are not editable
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowSort = false;
        }
    }
}
