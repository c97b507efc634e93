// Written for the build: the scheduled reports window CrmModule registers for IScheduledReportHostView; no file of the commit
// declares it. It holds one tab per report presenter the host adds, and the Save / Save and Close / Delete buttons of its presenter.
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.Host
{
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using DevExpress.XtraEditors;
    using Infrastructure.DevForce.Views;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Window for the scheduled reports: a tab control that fills the view, a strip of three
    /// buttons docked at the top, and the presenter those buttons are bound to.
    /// </summary>
    public class ScheduledReportHostView : BaseAsynchronousDataView, IScheduledReportHostView
    {
        private readonly TabControl tabReports;
        private readonly SimpleButton btnSave;
        private readonly SimpleButton btnSaveAndClose;
        private readonly SimpleButton btnDelete;
        /// <summary>
        /// Set only by SetPresenter. HostClosing and HostClosed forward to it, so SetPresenter must
        /// run before the host closes this view.
        /// </summary>
        private IScheduledReportHostPresenter m_Presenter;

        public ScheduledReportHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            tabReports = new TabControl { Dock = DockStyle.Fill, Name = "tabReports" };
            btnSave = new SimpleButton { Text = "Save", Width = 90, Name = "btnSave" };
            btnSaveAndClose = new SimpleButton { Text = "Save and Close", Width = 110, Name = "btnSaveAndClose" };
            btnDelete = new SimpleButton { Text = "Delete", Width = 90, Name = "btnDelete" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, Name = "pnlButtons" };
            buttons.Controls.AddRange(new Control[] { btnSave, btnSaveAndClose, btnDelete });
            // The fill-docked tabs are added before the top-docked strip. WinForms docks controls
            // in reverse z-order, so the strip takes the top band and the tabs fill the rest.
            Controls.Add(tabReports);
            Controls.Add(buttons);
            Name = "ScheduledReportHostView";
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Scheduled Reports");
            viewInfo.Add("info://requestedSize", new Size(900, 600));
            return viewInfo;
        }

        /// <summary>
        /// The control must be a WinForms Control, or the cast throws. It goes into a new tab page
        /// named tabName and is docked to fill it; each call appends one tab after those already
        /// added.
        /// </summary>
        public void AddTabControl(object control, string tabName)
        {
            var page = new TabPage(tabName);
            var content = (Control)control;
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            tabReports.TabPages.Add(page);
        }

        /// <summary>
        /// Stores the presenter, also as the base view's host presenter, and binds its Save, Save
        /// and Close and Delete commands to the three buttons.
        /// </summary>
        public void SetPresenter(IScheduledReportHostPresenter presenter)
        {
            m_Presenter = presenter;
            BaseHostPresenter = presenter;
            SimpleButtonClickCommandBinder.Bind(presenter.SaveCommand, btnSave);
            SimpleButtonClickCommandBinder.Bind(presenter.SaveAndCloseCommand, btnSaveAndClose);
            SimpleButtonClickCommandBinder.Bind(presenter.DeleteCommand, btnDelete);
        }

        /// <summary>
        /// Returns false when the validation of any child control fails.
        /// </summary>
        public bool Validate()
        {
            return ValidateChildren();
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }
    }
}
