/*
 * Extends the shared declaration creation page presenter with search and double-click commands for
 * this template page.
 */
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
    public interface IDeclarationCreationFromCdsTemplatePresenter : IDeclarationCreationPagePresenter
    {
        ICommand SearchCommand { get; }
        ICommand DoubleClickCommand { get; }
    }
}
