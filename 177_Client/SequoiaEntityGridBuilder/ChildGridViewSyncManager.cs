/*
 * When focus moves into a detail grid view, this moves the parent view's focused row to the master
 * row that the detail view was opened from, so master and detail selection stay in step.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public class ChildGridViewSyncManager
    {
        public static void DetailGridFocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            if (e.View != null && e.View.ParentView != null)
                ((ColumnView)e.View.ParentView).FocusedRowHandle = e.View.SourceRowHandle;
        }
    }
}
