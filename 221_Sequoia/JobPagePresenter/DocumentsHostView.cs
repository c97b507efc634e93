/*
 * Hosts one swappable child control: SetView replaces whatever the panel holds with the given
 * control and docks it to fill.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    public partial class DocumentsHostView : XtraUserControl, IDocumentsHostView
    {
        public DocumentsHostView()
        {
            InitializeComponent();
        }

        public void SetView(Control controlToShow)
        {
            SuspendLayout();

            // Clear detaches earlier children without disposing them.
            pnlHost.Controls.Clear();
            pnlHost.Controls.Add(controlToShow);
            controlToShow.Dock = DockStyle.Fill; 

            ResumeLayout();
        }
    }
}
