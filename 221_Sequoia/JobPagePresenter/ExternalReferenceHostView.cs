/*
 * Hosts one child control in a fill-docked panel and swaps it whenever SetView is called.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter {
    public partial class ExternalReferenceHostView: UserControl, IExternalReferenceHostView {
        public ExternalReferenceHostView() {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the panel first so only the newest control remains, and suspends layout so the
        /// swap is laid out once.
        /// </summary>
        public void SetView(Control controlToShow) {
            SuspendLayout();
            pnlJobReference.Controls.Clear();
            pnlJobReference.Controls.Add(controlToShow);
            controlToShow.Dock = DockStyle.Fill;
            ResumeLayout();
        }
    }
}
