/*
 * A user control that hosts the presenter's split view in its container panel and links its OK
 * button to the presenter's AcceptChangesCommand. The presenter calls SetSplitViewControl and
 * SetPresenter from its constructor; GetViewInfo gives the host the caption, size and window-box
 * settings, and HostClosed passes closing to the presenter before removing the OK binding.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public partial class UnassignedAgentInventorySearchView : UserControl, IUnassignedAgentInventorySearchView
    {
        #region Fields

        private IUnassignedAgentInventorySearchPresenter m_Presenter;

        #endregion

        #region Constructor

        public UnassignedAgentInventorySearchView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the panel first so only the given control remains, then docks it to fill the
        /// panel.
        /// </summary>
        public void SetSplitViewControl(Control splitViewControl)
        {
            pnlSplitViewContainer.Controls.Clear();
            pnlSplitViewContainer.Controls.Add(splitViewControl);
            splitViewControl.Dock = DockStyle.Fill;
        }

        public void SetPresenter(IUnassignedAgentInventorySearchPresenter presenter)
        {
            m_Presenter = presenter;

            // Any earlier binding on the OK button is removed before the presenter's command is
            // bound.
            SimpleButtonClickCommandBinder.Unbind(btnOk);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Lookup Dialog");
            // Requested and minimum size are the same, 675 by 500.
            viewInfo.Add("info://requestedSize", new Size(675, 500));
            viewInfo.Add("info://viewTypeName", "UnassignedAgentInventoryView");
            viewInfo.Add("info://minimumSize", new Size(675, 500));
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showInTaskBar", true);
            return viewInfo;
        }

        public void HostClosed()
        {
            m_Presenter.HostClosed();
            SimpleButtonClickCommandBinder.Unbind(btnOk);            
        }

        #endregion
    }
}
