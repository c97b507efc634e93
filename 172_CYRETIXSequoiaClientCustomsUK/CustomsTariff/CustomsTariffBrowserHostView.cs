// Written for the build: the window that hosts the (WPF) customs tariff browser, which the module registers for
// ICustomsTariffBrowserHostView and CustomsTariffBrowserHostPresenter fills; no file of the first commit holds it. It is
// CustomsTariffDialogHostView without the OK button: the browser is shown in an ElementHost filling the view.
namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;

    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
    using CYRETIX.Sequoia.Client.Interface.Views;

    using Microsoft.Practices.Unity;

    public class CustomsTariffBrowserHostView : BaseAsynchronousDataView, ICustomsTariffBrowserHostView
    {
        private ElementHost m_ElementHost;

        public CustomsTariffBrowserHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
        }

        public ICustomsTariffBrowserPresenter Presenter { private get; set; }

        public void SetPresenter(IBaseAsynchronousDataViewPresenter customsTariffBrowserHostPresenter)
        {
            BaseHostPresenter = customsTariffBrowserHostPresenter;
        }

        public void HostControl(System.Windows.Controls.Control control)
        {
            SuspendLayout();
            Controls.Clear();
            m_ElementHost = new ElementHost { Child = control, Dock = DockStyle.Fill };
            Controls.Add(m_ElementHost);
            ResumeLayout();
        }

        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();
            info.Add("info://caption", Resources.CustomsTariffBrowserCaption);
            info.Add("info://requestedSize", new Size(895, 570));
            info.Add("info://showInTaskBar", true);
            info.Add("info://showMaximiseBox", true);
            info.Add("info://showMinimiseBox", true);
            info.Add("info://viewTypeName", "view://customsTariffBrowser");
            return info;
        }

        public void HostClosed()
        {
            if (m_ElementHost != null)
            {
                m_ElementHost.Child = null;
            }

            Presenter?.HostClosed();
        }
    }
}
