/*
 * Hosts one child control at a time in a docked panel; SetView clears whatever was showing and
 * adds the given control filled to the panel, which the documents node uses to switch between
 * busy, error and document views.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public partial class ShipmentDocumentsView : DevExpress.XtraEditors.XtraUserControl, IShipmentDocumentsView
    {
        public ShipmentDocumentsView()
        {
            InitializeComponent();
        }

        public void SetView(Control controlToShow)
        {
            SuspendLayout();
            pnlHost.Controls.Clear();
            pnlHost.Controls.Add(controlToShow);
            controlToShow.Dock = DockStyle.Fill;
            ResumeLayout();
        }
    }
}
