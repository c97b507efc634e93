/*
 * Contract for the controller that fills CDS declarations and their items from worksheet data and
 * saves a declaration together with its transitional data. It also shows transitional data for a
 * declaration or a single item and deletes existing transitional rows. It lists worksheet rows
 * that need stock items for a customer, then finalises worksheet headers once a stock record is
 * saved. The Has... flags let callers check whether saving, removal or finalisation has anything
 * to do.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Client.Interface.CdsDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;

namespace CYRETIX.Sequoia.Client.Interface.CdsWorksheets
{
    public interface ICdsWorksheetTransitionalDataController
    {
        bool HasTrasnsitionalDataToSave { get; }
        bool HasTransitionalRowsToRemove { get; }
        /// <summary>
        /// managersToInvoke is a params array, so callers may pass no managers, one, or several.
        /// </summary>
        ICdsDeclaration GetDeclarationPopulatedFromWorksheets(ICdsDeclaration declaration, params ICdsDeclarationManager[] managersToInvoke);
        CdsSaveDeclarationResultInformation SaveDeclarationAndTransitionalData(ICdsDeclaration declaration);
        void ShowDeclarationTransitionalData(IEntityIdentifier declarationIdentifier);
        ICdsDeclarationItem GetCdsDeclarationItemPopulatedFromWorksheetRow(ICdsDeclarationItem currentItem, 
                                                                                                    IEntityIdentifier parentIdentifier, 
                                                                                                        ICdsInternalDeclarationTypeLookup declarationTypeLookup, 
                                                                                                        params ICdsDeclarationManager[] managersToInvoke);
        /// <summary>
        /// An item is addressed by its parent declaration's identifier plus an item number.
        /// </summary>
        void ShowItemTransitionalData(IEntityIdentifier cdsDeclarationIdentifier, int itemNumber);
        void DeleteExistingTransitionalRows();

        IList<ICdsWorksheetRow> GetWorksheetRowsToCreateStockItemsFor(string customerShortCode);

        /// <summary>
        /// Paired with FinaliseWorksheetHeadersAfterStockRecordSaved, whose name places that call
        /// after a stock record has been saved.
        /// </summary>
        bool HasWorksheetHeadersToFinalise { get; }
        void FinaliseWorksheetHeadersAfterStockRecordSaved();
    }
}
