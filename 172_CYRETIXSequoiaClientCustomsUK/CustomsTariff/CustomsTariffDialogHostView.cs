/*
 * A WinForms host view for the tariff dialog. It places the inner tariff browser, a WPF control,
 * in a panel through an ElementHost, and binds the OK button to the presenter's accept command.
 * GetViewInfo describes the window the view asks for. Setting Presenter does the binding, so the
 * presenter's commands must exist first. HostClosed unbinds the button, detaches the WPF child and
 * then tells the presenter to close.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    public partial class CustomsTariffDialogHostView : BaseAsynchronousDataView, ICustomsTariffDialogHostView
    {
        private ICustomsTariffDialogPresenter m_Presenter;
        /// <summary>
        /// This field is kept between calls so HostClosed can detach the WPF child. If the control
        /// already has a parent, the existing instance is added again instead of a new one.
        /// </summary>
        private ElementHost m_ElementHost;

        public ICustomsTariffDialogPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                // The button is bound on every assignment, so the presenter's
                // AcceptButtonClickedCommand must already exist.
                OnPresenterSet();
            }
        }

        public CustomsTariffDialogHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
           
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.AcceptButtonClickedCommand, btnOk);
        }

        public void SetPresenter(IBaseAsynchronousDataViewPresenter customsTariffDialogHostPresenter)
        {
            BaseHostPresenter = customsTariffDialogHostPresenter;
        }

        public void HostControl(System.Windows.Controls.Control control)
        {
            SuspendLayout();

            // The panel is cleared first, so a control that is not a TariffBrowser leaves it
            // empty.
            pnlHost.Controls.Clear();
            if (control is Tariff.Client.TariffBrowser)
            {
                // A WPF element can have only one parent, so a new ElementHost is created only for
                // a control that has no parent yet.
                if (control.Parent == null)
                    m_ElementHost = new ElementHost
                                        {
                                            Child = control
                                        };
                pnlHost.Controls.Add(m_ElementHost);
                m_ElementHost.Dock = DockStyle.Fill;
            }
            ResumeLayout();
        }

        public IViewInfo GetViewInfo()
		{
            ViewInfo info = new ViewInfo();
            // These keys tell the shell the caption, the requested size, the taskbar and
            // window-button options, and the view type.
            info.Add("info://caption", Resources.CustomsTariffBrowserCaption );
            info.Add("info://requestedSize", new Size(895, 570));
            info.Add("info://showInTaskBar", true);
            info.Add("info://showMaximiseBox", true);
            info.Add("info://showMinimiseBox", true);
            info.Add("info://viewTypeName", "view://customsTariffBrowser");
            return info;
        }

        public void HostClosed()
        {
            SimpleButtonClickCommandBinder.Unbind(btnOk);

            if (m_ElementHost != null)
            {
                // Setting Child to null detaches the WPF browser from this host.
                m_ElementHost.Child = null;
            }
            // The null-conditional call means a view closed before any presenter was set skips the
            // presenter step.
            Presenter?.HostClosed();
        }
    }
}
