/*
 * Extends the dress rehearsal creation page presenter with search and double-click commands,
 * matching the template page presenter contract.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public interface ICdsDeclarationTraderDressRehearsalCreationFromTemplatePresenter 
        : ICdsDeclarationTraderDressRehearsalCreationPagePresenter
    {
        ICommand SearchCommand { get; }
        ICommand DoubleClickCommand { get; }
    }
}
