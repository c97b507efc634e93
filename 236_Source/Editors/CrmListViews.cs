// Written for the build: the host views CrmModule registers for the product list page and the scheduled report history tab
// (IProductListView, IScheduledReportHistoryView); no file of the commit declares them. Each shows the list control its
// presenter builds, as AccountNotesListView does.
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System.Windows.Forms;
    using Infrastructure.DevForce.Views;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// This is the host view for the product list page. The list control built by the presenter
    /// fills a panel here.
    /// </summary>
    public class ProductListView : BaseAsynchronousDataView, IProductListView
    {
        private readonly Panel pnlListView;

        public ProductListView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            pnlListView = new Panel { Dock = DockStyle.Fill, Name = "pnlListView" };
            Controls.Add(pnlListView);
            Name = "ProductListView";
        }

        public void SetView(object control)
        {
            // The argument must be a WinForms Control. Any earlier control is removed first, so
            // calling this again swaps the list.
            var view = (Control)control;
            pnlListView.Controls.Clear();
            pnlListView.Controls.Add(view);
            view.Dock = DockStyle.Fill;
        }

        public void SetPresenter(IProductListPresenter presenter)
        {
            // The presenter is stored as the base view's host presenter, linking the two through
            // BaseAsynchronousDataView.
            BaseHostPresenter = presenter;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledReportHistory
{
    using System.Windows.Forms;
    using Infrastructure.DevForce.Views;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// This is the host view for scheduled report history. It has the same panel pattern for the
    /// grid the presenter supplies.
    /// </summary>
    public class ScheduledReportHistoryView : BaseAsynchronousDataView, IScheduledReportHistoryView
    {
        private readonly Panel pnlGrid;

        public ScheduledReportHistoryView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            pnlGrid = new Panel { Dock = DockStyle.Fill, Name = "pnlGrid" };
            Controls.Add(pnlGrid);
            Name = "ScheduledReportHistoryView";
        }

        public void SetPresenter(IScheduledReportHistoryPresenter presenter)
        {
            BaseHostPresenter = presenter;
        }

        public void SetScheduledReportHistoryGridControl(object control)
        {
            var grid = (Control)control;
            pnlGrid.Controls.Clear();
            pnlGrid.Controls.Add(grid);
            grid.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Clearing the panel on close detaches the grid from this view.
        /// </summary>
        public void HostClosed()
        {
            pnlGrid.Controls.Clear();
        }
    }
}
