/*
 * Hosts the grid control supplied by the presenter inside a panel, and describes how the
 * data-elements window should open. SetGrid clears the panel before adding, so a later call swaps
 * grids rather than stacking them. GetViewInfo returns keyed display settings: a view type name, a
 * caption, equal requested and minimum sizes of 600 by 450, and maximise, minimise and taskbar
 * flags.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationDataElement
{
    public partial class DeclarationDataElementView : BaseAsynchronousDataView, IDeclarationDataElementView
    {
        public DeclarationDataElementView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetGrid(object gridToHost)
        {
            // The cast throws InvalidCastException unless the presenter passes a WinForms Control.
            Control gridControl = (Control)gridToHost;
            this.pnlDataElementsToDisplay.Controls.Clear();
            this.pnlDataElementsToDisplay.Controls.Add(gridControl);
            gridControl.Dock = DockStyle.Fill;
        }

        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://cdsDeclarationDataElementsEditor");
            viewInfo.Add("info://caption", "CDS Declaration Data Elements");
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(600, 450));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(600, 450));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            return viewInfo;
        }
    }
}
