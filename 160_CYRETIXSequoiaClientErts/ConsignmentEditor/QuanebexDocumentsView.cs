/*
 * Shows one child control at a time: SetView empties the panel, adds the given control docked to
 * fill it, and suspends layout during the swap.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    public partial class QuanebexDocumentsView : XtraUserControl, IQuanebexDocumentsView
    {
        public QuanebexDocumentsView()
        {
            InitializeComponent();
            
        }
        public void SetView(Control controlToShow)
        {
            SuspendLayout();

            this.pnlHost.Controls.Clear();
            this.pnlHost.Controls.Add(controlToShow);
            controlToShow.Dock = DockStyle.Fill;
            
            ResumeLayout();
        }
    }
}
