/*
 * Builds a receipt summary grid of seven columns bound to IReceiptSummaryDataRow members, each
 * marked read-only, then sets the grid-wide options and a context menu. Both overrides act only
 * through the inherited GridViewAdapter, adding each column with a fluent chain that ends in
 * CreateColumn. Field names come from Utilities.GetMemberName over a lambda, so renaming a row
 * property changes the binding with it instead of leaving a stale string.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.ReceiptsSummary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// Provides a mechanism for instantiating and configuring a grid view.
    /// </summary>
    public class ConsolidationReceiptsSummaryGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Default positions run from 10 to 70 in steps of ten, leaving gaps so a column can be
            // placed between two others without renumbering the rest.
            GridViewAdapter.AddColumn(
                    Resources.ReceiptReference,
                    Utilities.GetMemberName((IReceiptSummaryDataRow x) => x.Reference),
                    80)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ConsignmentHouseAirWaybillCaption,
                Utilities.GetMemberName((IReceiptSummaryDataRow x) => x.HouseBillNumber),
                80)
                .DefaultPosition(20)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.ConsignmentSplitCaption,
                    Utilities.GetMemberName((IReceiptSummaryDataRow x) => x.SplitReference),
                    45)
                .DefaultPosition(30)
                .ReadOnly(true)
                .CreateColumn();
            
            GridViewAdapter.AddColumn(
                    Resources.Received,
                    Utilities.GetMemberName((IReceiptSummaryDataRow x) => x.Received),
                    60)
                .DefaultPosition(40)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.ReceivedBy,
                    Utilities.GetMemberName((IReceiptSummaryDataRow x) => x.ReceivedBy),
                    120)
                .DefaultPosition(50)
                .ReadOnly(true)
                .CreateColumn();
                // ReceivedOn is the only column in this grid given a mask, of type Numeric with
                // the format string "g".
                GridViewAdapter.AddColumn(
                    Resources.ReceivedOn,
                    Utilities.GetMemberName((IReceiptSummaryDataRow x) => x.ReceivedOn),
                    120)
                .DefaultPosition(60)
                .Mask(CYRETIXMaskType.Numeric, "g")
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(
                Resources.Comments,
                Utilities.GetMemberName((IReceiptSummaryDataRow x) => x.Comments),
                120)
                .DefaultPosition(70)
                .ReadOnly(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // The grid-level flag is false here, while every column above is marked read-only on
            // its own through ReadOnly(true).
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;

            // Ties this grid to the context menu under this URI; the value differs from the
            // delivery summary and goods-on-hand grids, so each grid gets its own menu key.
            GridViewAdapter.ContextMenuUri = "contextMenu://receiptSummary";
        }
    }
}
