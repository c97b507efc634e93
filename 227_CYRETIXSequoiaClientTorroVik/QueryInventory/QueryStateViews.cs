// Written for the build: the two state panels ResultView shows in place of a response (no file of the commit declares them).
// SkeletonConsignmentView stands for a consignment that is known but not yet queried, NoMatchingRecordView for a query CCS-UK
// answered with no record; both offer to query again (QueryClicked).
namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public class SkeletonConsignmentView : QueryStateView
    {
        public SkeletonConsignmentView() : base("This consignment has not been queried yet.")
        {
            Name = "SkeletonConsignmentView";
        }
    }

    public class NoMatchingRecordView : QueryStateView
    {
        public NoMatchingRecordView() : base("CCS-UK holds no record matching this consignment.")
        {
            Name = "NoMatchingRecordView";
        }
    }

    public abstract class QueryStateView : UserControl
    {
        protected QueryStateView(string message)
        {
            var label = new Label { Text = message, Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
            var button = new SimpleButton { Text = "Query", Width = 75, Top = 48, Left = 12 };
            button.Click += (s, e) => QueryClicked?.Invoke(this, EventArgs.Empty);
            Controls.Add(button);
            Controls.Add(label);
        }

        public event EventHandler QueryClicked;
    }
}
