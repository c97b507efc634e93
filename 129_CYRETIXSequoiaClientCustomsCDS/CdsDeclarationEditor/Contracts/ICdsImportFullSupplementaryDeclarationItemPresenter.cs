/*
 * Full supplementary import item presenter contract that extends the import item presenter with
 * destination lookup, transitional data, worksheet import and favourites commands.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsImportFullSupplementaryDeclarationItemPresenter : ICdsImportDeclarationItemPresenter
    {
        ICommand LookupDestinationCountryCommand { get; set; }

        ICommand ViewItemTransitionalDataCommand { get; }

        /// <summary>
        /// Receives the list of ICdsDeclarationDataElement entries to treat as optional.
        /// </summary>
        void SetOptionalDataElements(IList<ICdsDeclarationDataElement> dataElements);
        ICommand ImportWorksheetIntoDeclarationItemCommand { get; set; }
        ICommand CdsDeclarationItemFavouriteCommand { get; }
    }
}
