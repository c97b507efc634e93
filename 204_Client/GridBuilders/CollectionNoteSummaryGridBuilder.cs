/*
 * Sets up a read-only summary grid of collection notes showing created-on date, collect-from,
 * reference and created-by, bound to ICollectionDeliveryNoteSummary. It differs from
 * DeliveryNoteSummaryGridBuilder only in its second column, CollectFrom instead of DeliverTo, and
 * that column's caption. The settings block is the same in both, turning off editing, grouping,
 * filtering, best fit, context menus and multi-row selection.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders {
    public class CollectionNoteSummaryGridBuilder : SequoiaEntityGridBuilderBase {
        protected override void ConfigureColumns() {
            // Each column is also marked read-only on top of the grid-wide ReadOnly setting.
            // Positions run 10 to 40, and widths are 120, 200, 100 and 150.
            GridViewAdapter.AddColumn(Resources.CollectionDeliveryNoteCreatedOnColumnCaption, CYRETIX.Common.Utilities.GetMemberName<ICollectionDeliveryNoteSummary>(x => x.CreatedOn), 120)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();

            // This caption is collection-specific, while the other three captions are shared with
            // the delivery note grid.
            GridViewAdapter.AddColumn(Resources.CollectionNoteCollectFromColumnCaption, CYRETIX.Common.Utilities.GetMemberName<ICollectionDeliveryNoteSummary>(x => x.CollectFrom), 200)
                .DefaultPosition(20)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CollectionDeliveryNoteReferenceColumnCaption, CYRETIX.Common.Utilities.GetMemberName<ICollectionDeliveryNoteSummary>(x => x.Reference), 100)
                .DefaultPosition(30)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CollectionDeliveryNoteCreatedByColumnCaption, CYRETIX.Common.Utilities.GetMemberName<ICollectionDeliveryNoteSummary>(x => x.CreatedBy), 150)
                .DefaultPosition(40)
                .ReadOnly(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings() {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
