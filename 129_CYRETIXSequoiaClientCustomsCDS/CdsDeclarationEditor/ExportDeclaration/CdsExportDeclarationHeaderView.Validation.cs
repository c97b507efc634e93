/*
 * Passes the header view's IValidatableView validation on to the WinForms validation it inherits
 * through UserControl.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    public partial class CdsExportDeclarationHeaderView : UserControl, ICdsExportDeclarationHeaderView
    {
        bool IValidatableView.Validate()
        {
            // This calls the inherited ContainerControl.Validate, not this method again, because
            // an explicit interface member can't be called through this.
            return this.Validate();
        }
    }
}
