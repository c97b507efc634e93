using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.CdsWorksheetService
{
    /// <summary>
    /// Interface to allow communication with the CDS worksheet service
    /// </summary>
    public interface ICdsWorksheetServiceClient : IServiceClient
    {
        /// <summary>
        /// Takes a complete worksheet header and rows and stores it in the relevant tables. Returns the identifier of the created worksheet
        /// </summary>
        IEntityIdentifier CreateWorksheet(ICdsWorksheetHeader worksheetHeader);

        /// <summary>
        /// Takes a worksheet reference and toggles the finalised state
        /// </summary>
        /// <param name="worksheetReference">worksheet reference</param>
        void ToggleFinalise(string worksheetReference);

        /// <summary>
        /// Returns a worksheet with a given identifier
        /// </summary>
        ICdsWorksheetHeader GetCdsWorksheet(IEntityIdentifier cdsWorksheetHeaderIdentifier);

        /// <summary>
        /// Updates a CDS Worksheet
        /// </summary>
        /// <param name="cdsWorksheetHeader"></param>
        void UpdateCdsWorksheet(ICdsWorksheetHeader cdsWorksheetHeader);

        /// <summary>
        /// Deletes the CDS worksheets using the given identifiers
        /// </summary>
        /// <param name="cdsWorksheetHeaderIdentifier"></param>
        void DeleteCdsWorksheet(IEntityIdentifier cdsWorksheetHeaderIdentifier);

        /// <summary>
        /// Gets all the CDS worksheets to import associated to a given customer
        /// </summary>
        IList<CdsWorksheetSummary> GetWorksheetsToImport(string worksheetType, IAccountLookup customer);

        /// <summary>
        /// Saves the CDS declaration and the transitional data
        /// </summary>
        /// <param name="cdsDeclaration">The CDS declaration to sve</param>
        /// <param name="organisedCdsWorksheetItemsToSave">The transitional data to save</param>
        /// <returns>Result information from the save</returns>
        CdsSaveDeclarationResultInformation SaveDeclarationAndTransitionalData(ICdsDeclaration cdsDeclaration, IList<IOrganisedCdsWorksheetItem> organisedCdsWorksheetItemsToSave);

        /// <summary>
        /// Maps a collection of <see cref="IOrganisedCdsWorksheetItem"/> to an <see cref="ICdsDeclaration"/> which can be subsequently edited and saved
        /// </summary>
        /// <param name="organisedItemsToMap">The <see cref="IOrganisedCdsWorksheetItem"/> to map to a <see cref="ICdsDeclaration"/></param>
        /// <returns>The <see cref="ICdsDeclaration"/> created from the specified <paramref name="organisedItemsToMap"/></returns>
        ICdsDeclaration MapOrganisedWorksheetRowsToCdsDeclaration(IList<IOrganisedCdsWorksheetItem> organisedItemsToMap);

        /// <summary>
        /// Takes the rows from a worksheet and essentially attempts to decipher how they are structured
        /// relative to the others. This detects how many items and parties each row is attempting to 
        /// actually represent
        /// </summary>
        IList<IOrganisedCdsWorksheetItem> OrganiseWorksheetRows(IList<IOrganisableCdsWorksheetRow> rowsToOrganise);

        /// <summary>
        /// Given collection of worksheet header identifiers, deletes the associated worksheet header, rows and organised structure.
        /// </summary>
        void DeleteCdsWorksheets(IList<IEntityIdentifier> worksheetIdentifiers);

        /// <summary>
        /// Imports a CDS worksheet into Helios, allowing it to be mapped to form a CDS declaration
        /// </summary>
        IEntityIdentifier ImportWorksheet(Stream worksheetToImport, string translatorName, string worksheetReference, WorksheetTypeEnum worksheetType, IEntityIdentifier associatedCustomer, string filename);

        /// <summary>
        /// Returns all transitional rows for a given declaration
        /// </summary>
        IList<TransitionalRowInformation> GetTransitionalData(IEntityIdentifier cdsDeclarationIdentifier);

        /// <summary>
        /// Deletes transitional rows from the system based on given identifiers
        /// </summary>
        /// <param name="transitionalRowIdentifiers"></param>
        void DeleteTransitionalRows(IList<IEntityIdentifier> transitionalRowIdentifiers);

        /// <summary>
        /// Maps a given worksheet row to a declaration item, providing a result object that contains the newly mapped item
        /// </summary>
        MapWorksheetRowToDeclarationItemResult MapWorksheetRowToDeclarationItem(ICdsDeclarationItem declarationItem, ICdsWorksheetRow worksheetRow);

        /// <summary>
        /// Changes the account for a worksheet 
        /// </summary>
        /// <param name="worksheetIdentifier"></param>
        /// <param name="newCustomer"></param>
        void UpdateCdsWorksheetCustomer(IEntityIdentifier worksheetIdentifier, IAccountLookup newCustomer);

        /// <summary>
        /// Note: Will only finalise worksheets that are pending (have not already been converted to a declaration in some way).
        /// If a worksheet has no rows but has standard row information, the worksheet will be finalised.
        /// Any worksheets that have already been finalised will be ignored, as a finalised worksheet should never be editable again
        /// </summary>
        /// <param name="worksheetHeaderIdentifiers"></param>
        void AutoFinaliseCompletedWorksheets(IList<IEntityIdentifier> worksheetHeaderIdentifiers);

        /// <summary>
        /// Gets all the CDS worksheet rows associated to a given cds declaration
        /// </summary>
        IList<CdsWorksheetReportRow> GetWorksheetReportForCdsDeclaration(string localReferenceNumber);

        /// <summary>
        /// Gets all the CDS worksheet rows associated to a given cds worksheet header
        /// </summary>
        IList<CdsWorksheetReportRow> GetCdsWorksheetReportForWorksheetHeader(string worksheetReference);
    }
}
