// Written for the build: the ancilliary charges explanation dialog that the module registers for IAncilliaryChargesExplanationView
// and the declaration header opens in the child forms region for export (EFD/ESD) declarations; no file of the first commit holds
// the view. It shows the explanation text and closes through its presenter's CloseCommand.
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    using System.Drawing;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Interface.Views;

    public class AncilliaryChargesExplanationView : UserControl, IAncilliaryChargesExplanationView
    {
        public AncilliaryChargesExplanationView()
        {
            var closeButton = new Button { Text = Resources.CloseButtonCaption, Dock = DockStyle.Bottom };
            closeButton.Click += (sender, e) => this.Presenter.CloseCommand.Execute(null);
            this.Controls.Add(new Label { Text = Resources.AncilliaryChargesExplanationText, Dock = DockStyle.Fill });
            this.Controls.Add(closeButton);
        }

        public AncilliaryChargesExplanationPresenter Presenter { get; set; }

        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();
            info["info://viewTypeName"] = "view://declarationEditor/ancillaryCharges";
            info["info://caption"] = Resources.AncilliaryChargesExplanationCaption;
            info["info://requestedSize"] = new Size(510, 290);
            info["info://showMaximiseBox"] = false;
            info["info://showMinimiseBox"] = false;
            return info;
        }

        public void HostClosed()
        {
        }
    }
}
