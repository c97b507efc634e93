/*
 * Declares a presenter that shows a declaration's errors in a dialog. It can also clear that
 * dialog and exposes a print command.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationErrors
{
    public interface INctsDeclarationErrorsPresenter
    {
        ICommand PrintErrorsCommand { get; }
        void ShowDialog(NctsDeclaration declaration);
        void ClearDialog();
    }
}
