/*
 * Builds a delivery summary grid of six columns bound to IDeliverySummaryDataRow members:
 * reference, split, delivered, release note, delivered by and delivered on. Unlike the receipt
 * summary grid, no column is marked read-only on its own, and read-only is set once for the whole
 * grid. The grid also turns off grouping, multiple row selection, the border and filtering, and
 * uses its own delivery summary context menu.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.DeliverySummary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// Provides a mechanism for instantiating and configuring a grid view.
    /// </summary>
    public class DeliverySummarySplitGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                    Resources.ReferenceCaption,
                    Utilities.GetMemberName((IDeliverySummaryDataRow x) => x.Reference),
                    80)
                .DefaultPosition(10)
                .CreateColumn();

            // Position 20 is skipped, so the split column starts at 30; the order still runs
            // reference, split, delivered, release note, delivered by, delivered on.
            GridViewAdapter.AddColumn(
                    Resources.ConsignmentSplitCaption,
                    Utilities.GetMemberName((IDeliverySummaryDataRow x) => x.SplitReferenceNumber),
                    45)
                .DefaultPosition(30)
                .CreateColumn();
            
            GridViewAdapter.AddColumn(
                    Resources.DeliveredCaption,
                    Utilities.GetMemberName((IDeliverySummaryDataRow x) => x.Delivered),
                    60)
                .DefaultPosition(40)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.ReleaseNoteCaption,
                    Utilities.GetMemberName((IDeliverySummaryDataRow x) => x.ReleaseNoteReference),
                    120)
                .DefaultPosition(50)
                .CreateColumn();
                GridViewAdapter.AddColumn(
                    Resources.DeliveredByCaption,
                    Utilities.GetMemberName((IDeliverySummaryDataRow x) => x.DeliveredBy),
                    120)
                .DefaultPosition(60)
                .CreateColumn();
            // DeliveredOn gets no mask here, whereas the receipt summary grid masks its ReceivedOn
            // column with the format "g".
            GridViewAdapter.AddColumn(
                Resources.DeliveredOnCaption,
                Utilities.GetMemberName((IDeliverySummaryDataRow x) => x.DeliveredOn),
                120)
                .DefaultPosition(70)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // This grid-level flag is the only read-only setting in this builder, since none of
            // its columns calls ReadOnly(true).
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://deliverySummary";
        }
    }
}
