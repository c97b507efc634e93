/*
 * Connects the item view's validation to its interface contract by passing the interface call to
 * the view's own parameterless Validate method.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using V = CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Items
{
    public partial class CtcDeclarationItemView : UserControl, ICtcDeclarationItemView
    {
        bool ICtcDeclarationItemView.Validate()
        {
            // Explicit interface members cannot be called by simple name, so this resolves to the
            // class's own Validate instead of recursing.
            return Validate();
        }

    }
}
