/*
 * Defines a read-only receipt summary grid with five columns bound by name to
 * IReceiptSummaryDataRow, and grid settings that turn off grouping, multi-row selection, borders
 * and column filtering and attach the receipt summary context menu.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Erts.ReceiptsSummary;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class SimpleReceiptSummaryGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Unlike the release note grids, these columns set no per-column read-only flag and
            // rely on the grid-wide ReadOnly setting below instead.
            GridViewAdapter.AddColumn(Resources.ReceiptReference, Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.Reference), 80)
                .DefaultPosition(10)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.Received, Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.Received), 60)
                .DefaultPosition(40)
                .CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.ReceivedBy, Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.ReceivedBy), 120)
                .DefaultPosition(50)
                .CreateColumn();
            
            // "g" is the standard .NET general date pattern with short time, so the receipt time
            // shows hours and minutes without seconds.
            GridViewAdapter.AddColumn(Resources.ReceivedOn, Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.ReceivedOn), 120)
                .DefaultPosition(60)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.Comments, Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.Comments), 120)
                .DefaultPosition(70)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            // Points at a receipt summary menu rather than the one shared by the release note
            // grids.
            GridViewAdapter.ContextMenuUri = "contextMenu://receiptSummary";
        }
    }
}
