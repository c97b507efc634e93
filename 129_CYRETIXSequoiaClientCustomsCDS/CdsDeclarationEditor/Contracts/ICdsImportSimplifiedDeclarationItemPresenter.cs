/*
 * Simplified import item presenter contract that adds a settable destination country lookup and a
 * read-only favourites command to the import item presenter.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsImportSimplifiedDeclarationItemPresenter : ICdsImportDeclarationItemPresenter
    {
        ICommand LookupDestinationCountryCommand { get; set; }
        ICommand CdsDeclarationItemFavouriteCommand { get; }
    }
}
