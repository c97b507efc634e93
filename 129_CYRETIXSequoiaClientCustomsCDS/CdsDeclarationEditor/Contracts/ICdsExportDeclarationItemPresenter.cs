/*
 * Export item presenter contract that extends the base item presenter with read-only commands.
 * These cover lookups for the dispatch, destination and origin countries, worksheet import,
 * viewing transitional data, validation and favourites.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsExportDeclarationItemPresenter : ICdsDeclarationItemPresenter
    {
        ICommand LookupDispatchCountryCommand { get; }
        ICommand LookupDestinationCountryCommand { get; }
        ICommand LookupCountryOfOriginCommand { get; }
        ICommand ImportWorksheetIntoDeclarationItemCommand { get; }
        ICommand ViewItemTransitionalDataCommand { get; }
        ICommand ValidateCommand { get; }
        ICommand CdsDeclarationItemFavouriteCommand { get; }
    }
}
