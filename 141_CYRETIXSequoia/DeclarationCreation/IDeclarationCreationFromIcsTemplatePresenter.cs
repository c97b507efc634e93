/*
 * Presenter contract for creating a declaration from an ICS template, adding search and
 * double-click commands to the creation page contract.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationCreation
{
    public interface IDeclarationCreationFromIcsTemplatePresenter : Interface.Declaration.IDeclarationCreationPagePresenter
    {
        ICommand SearchCommand { get; }

        ICommand DoubleClickCommand { get; }
    }
}
