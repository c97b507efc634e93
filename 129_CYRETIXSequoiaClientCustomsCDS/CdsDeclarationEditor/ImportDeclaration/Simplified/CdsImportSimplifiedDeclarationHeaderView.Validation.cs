/*
 * Satisfies IValidatableView by forwarding to the inherited ContainerControl.Validate rather than
 * to itself, because an explicit implementation is not reachable through this; it returns false
 * when a Validating handler cancels.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Common;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified {
    public partial class CdsImportSimplifiedDeclarationHeaderView : UserControl, ICdsImportSimplifiedDeclarationHeaderView{
        

        bool IValidatableView.Validate() {
            return this.Validate();
        }
    }
}
