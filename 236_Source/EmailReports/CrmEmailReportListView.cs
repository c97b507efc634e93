/*
 * A WinForms view for the email report list: it places the grid control it receives inside its
 * panel and passes its presenter to the base view.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    public partial class CrmEmailReportListView : BaseAsynchronousDataView, ICrmEmailReportListView
    {
        #region Constructors

        public CrmEmailReportListView(IUnityContainer container)
            : base(container)
        {
            InitializeComponent();
        }

        #endregion

        public void SetListViewControl(object viewToHost)
        {
            // Clearing first keeps only one hosted control. The object passed in must be a
            // Control, or the cast throws.
            pnlListView.Controls.Clear();

            var control = (System.Windows.Forms.Control)viewToHost;
            pnlListView.Controls.Add(control);
            control.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public void SetPresenter(ICrmEmailReportListPresenter presenter)
        {
            BaseHostPresenter = presenter;
        }
    }
}
