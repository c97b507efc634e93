/*
 * Shows the removal list below a title bar and passes host closing events on to its presenter. The
 * presenter supplies the content through SetList, which replaces whatever the panel held with the
 * given control, docked to fill. SetPresenter stores the presenter both locally and as the base
 * view's host presenter. GetViewInfo gives the host the view type, caption, a fixed requested and
 * minimum size, and the maximise and minimise boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList
{
    public partial class RemovalListView : BaseAsynchronousDataView, IRemovalListView
    {
        private IRemovalListPresenter m_Presenter;

        public RemovalListView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();

            viewInfo.Add("info://viewTypeName", "view://viewStockRemovals/");
            viewInfo.Add("info://caption", Resources.RemovalsListViewCaption);
            viewInfo.Add("info://requestedSize", new Size(480, 350));
            viewInfo.Add("info://minimumSize", new Size(480, 350));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);

            return viewInfo;
        }

        public void SetPresenter(IRemovalListPresenter presenter)
        {
            m_Presenter = presenter;
            BaseHostPresenter = presenter;
        }

        public void SetList(Object listControlToDisplay)
        {
            // Layout is suspended so that clearing the panel and adding the new control cause a
            // single relayout.
            SuspendLayout();

            pnlList.Controls.Clear();
            // The argument must be a Control; anything else makes this cast throw.
            var control = (Control) listControlToDisplay;
            pnlList.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        public void HostClosing(ref Boolean cancel)
        {
            // Before SetPresenter has been called, closing events are ignored and cancel is left
            // unchanged.
            if (m_Presenter != null)
                m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();
        }
    }
}
