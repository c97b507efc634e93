/*
 * Sets up a reduced read-only delivery-summary grid, using the same IDeliverySummaryDataRow
 * members as the consolidation version but without the house waybill and split columns. The
 * remaining five columns keep their consolidation positions, and the grid settings and context
 * menu match the consolidation grid.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.DeliverySummary;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class DeliverySummarySimpleGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.ReferenceCaption, Utilities.GetMemberName<IDeliverySummaryDataRow>(x => x.Reference), 80)
                .DefaultPosition(10)
                .CreateColumn();
            
            // Position 40 jumps over the 20 and 30 slots used for waybill and split in the
            // consolidation grid, so shared columns keep the same relative order in both grids.
            this.GridViewAdapter.AddColumn(Resources.DeliveredCaption, Utilities.GetMemberName<IDeliverySummaryDataRow>(x => x.Delivered), 60)
                .DefaultPosition(40)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ReleaseNoteCaption, Utilities.GetMemberName<IDeliverySummaryDataRow>(x => x.ReleaseNoteReference), 120)
                .DefaultPosition(50)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DeliveredByCaption, Utilities.GetMemberName<IDeliverySummaryDataRow>(x => x.DeliveredBy), 120)
                .DefaultPosition(60)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DeliveredOnCaption, Utilities.GetMemberName<IDeliverySummaryDataRow>(x => x.DeliveredOn), 120)
                .DefaultPosition(70)
                .CreateColumn();
        }

        /// <summary>
        /// Identical to DeliverySummaryConsolidationGridBuilder's settings: read-only, no grouping,
        /// no filtering, single-row selection and the delivery-summary context menu.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.ContextMenuUri = @"contextMenu://deliverySummary";
        }
    }
}
