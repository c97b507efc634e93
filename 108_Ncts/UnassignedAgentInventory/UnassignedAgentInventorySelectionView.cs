/*
 * Hosting shell for the selection dialog: its panel shows either the presenter's grid or an error
 * view, one at a time. SetPresenter binds the OK button to the presenter's accept command and
 * HostClosed unbinds it. GetViewInfo supplies the caption, the requested size and the window-box
 * flags for the hosting window.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory
{
    public partial class UnassignedAgentInventorySelectionView : DevExpress.XtraEditors.XtraUserControl, IUnassignedAgentInventorySelectionView, IViewInfoProvider, INotifyWindowClosed
    {
        private IUnassignedAgentInventorySelectionPresenter m_Presenter;

        public UnassignedAgentInventorySelectionView()
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo["info://caption"] = "Add Inventory Record(s)";
            viewInfo["info://requestedSize"] = new Size(575, 600);
            viewInfo["info://showMinimiseBox"] = false;
            viewInfo["info://showMaximiseBox"] = false;
            viewInfo["info://viewTypeName"] = "NctsUnassignedInventoryList";
            return viewInfo;
        }

        #region IUnassignedAgentInventorySelectionView Membmers

        /// <summary>
        /// Must be called after the presenter has created AcceptChangesCommand, or OK is bound to
        /// null.
        /// </summary>
        public void SetPresenter(IUnassignedAgentInventorySelectionPresenter presenter)
        {
            m_Presenter = presenter;
            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
        }

        /// <summary>
        /// Non-control input is ignored; clearing first keeps exactly one hosted control, filling
        /// the panel.
        /// </summary>
        public void HostView(object controlToHost)
        {
            var c = controlToHost as Control;
            if (c == null)
            {
                return;
            }

            SuspendLayout();
            pnlHost.Controls.Clear();
            pnlHost.Controls.Add(c);
            c.Dock = DockStyle.Fill;
            ResumeLayout(false);
        }

        public void HostClosed()
        {
            SimpleButtonClickCommandBinder.Unbind(btnOk);
        }

        #endregion
    }
}
