/*
 * Fulfils the header view contract's Validate by forwarding to the inherited Windows Forms
 * Validate. The unqualified call cannot reach the explicit implementation, so it does not recurse.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Header
{
    public partial class IcsDeclarationHeaderView : UserControl, IIcsDeclarationHeaderView
    {
        bool IIcsDeclarationHeaderView.Validate()
        {
            return Validate();
        }
    }
}
