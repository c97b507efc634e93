/*
 * Hosts a list control supplied by the presenter inside a docked panel and registers the presenter
 * with its base view. Each call to SetListView replaces the control hosted before.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using Microsoft.Practices.Unity;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.Templates
{
    public partial class TemplatesView : BaseAsynchronousDataView, ITemplatesView
    {
        public TemplatesView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetListView(object viewToHost)
        {
            pnlListView.Controls.Clear();
            var newView = (Control)viewToHost;
            pnlListView.Controls.Add(newView);
            // Docking makes the hosted control fill the panel, and the panel in turn fills this
            // view.
            newView.Dock = DockStyle.Fill;
        }

        public void SetPresenter(ITemplatesPresenter presenter)
        {
            BaseHostPresenter = presenter;
        }
    }
}
