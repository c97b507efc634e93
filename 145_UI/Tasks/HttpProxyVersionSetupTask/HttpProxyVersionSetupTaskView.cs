/*
 * User control holding the Update Proxy Settings button, which calls its presenter. The presenter
 * sets Presenter in its constructor, so a presenter must be attached before the button is clicked.
 */
using System;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    public partial class HttpProxyVersionSetupTaskView : UserControl, IHttpProxyVersionSetupTaskView
    {
        public HttpProxyVersionSetupTaskView()
        {
            InitializeComponent();
        }

        public IHttpProxyVersionSetupTaskPresenter Presenter { get; set; }

        private void btnUpdateProxySettings_Click(object sender, EventArgs e)
        {
            Presenter.UpdateProxySettings();
        }
    }
}
