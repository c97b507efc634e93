/*
 * Declares the worksheet client contract and extends IServiceClient. Basic create, read, update,
 * delete, finalise, transitional-data and import calls use request/response types. The mapping and
 * organising calls instead take domain interfaces and an IDomainEntitiesProvider.
 * OrganiseWorksheetRows returns rows grouped as a list of lists, the same shape
 * BuildDeclarationItemsFromWorksheet accepts together with the declaration to update, so the two
 * can be chained.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Server.Client.WorksheetService
{
    public interface IWorksheetServiceClient : IServiceClient
    {
        CreateWorksheetResponse CreateWorksheet(CreateWorksheetRequest request);
        UpdateWorksheetResponse UpdateWorksheet(UpdateWorksheetRequest request);
        GetWorksheetResponse GetWorksheet(GetWorksheetRequest request);
        DeleteWorksheetResponse DeleteWorksheet(DeleteWorksheetRequest request);
        /// <summary>
        /// DeleteWorksheets is the batch form; it has its own request and response types, separate
        /// from the single DeleteWorksheet.
        /// </summary>
        DeleteWorksheetsResponse DeleteWorksheets(DeleteWorksheetsRequest request);
        GetTranslatorsByCustomerResponse GetTranslatorsByCustomer(GetTranslatorsByCustomerRequest request);
        ToggleFinaliseWorksheetResponse ToggleFinalisation(ToggleFinaliseWorksheetRequest request);
        GetTransitionalDataResponse GetTransitionalData(GetTransitionalDataRequest request);
        SaveTransitionalDataResponse SaveTransitionalData(SaveTransitionalDataRequest request);
        /// <summary>
        /// Report data reuses GetWorksheetRequest, the same request type as GetWorksheet, but
        /// returns a different response type.
        /// </summary>
        GetWorksheetReportDataResponse GetWorksheetReportData(GetWorksheetRequest request);
        /// <summary>
        /// The file content travels as a separate Stream argument beside the request.
        /// </summary>
        ImportWorksheetResponse ImportWorksheet(ImportWorksheetRequest request, Stream fileStream);
        /// <summary>
        /// The end date is nullable, so callers can leave the range open at the end; the start date
        /// is required.
        /// </summary>
        IList<IWorksheetModified> GetWorksheetsModifiedWithinDateRange(DateTime startDate, 
            DateTime? endDate, IDomainEntitiesProvider domainEntitiesProvider);
        IEnumerable<IWorksheetSummary> GetWorksheetSummariesForDeclaration(string customerShortCode, Movement declarationMovementType, 
            IDomainEntitiesProvider domainEntitiesProvider);

        IWorksheetHeader MapXmlToWorksheet(string xml, IDomainEntitiesProvider domainEntitiesProvider);
        IList<IList<IWorksheetRow>> OrganiseWorksheetRows(IList<IOrganisableWorksheetRow> rowsToOrganise,
            IDomainEntitiesProvider domainEntitiesProvider);
        ITransitionalDataDeclarationLink BuildDeclarationItemsFromWorksheet(IGbDeclaration declarationToUpdate, 
            IList<IList<IWorksheetRow>> organisedWorksheetRows, IDomainEntitiesProvider domainEntitiesProvider);
        IWorksheetHeader MapProductDetailsByWorksheetHeader(IWorksheetHeader worksheetHeader);
        /// <summary>
        /// Row mapping takes customer and supplier short codes plus an ignoreProductCatalogue flag,
        /// and returns a worksheet row.
        /// </summary>
        IWorksheetRow MapProductDetailsByWorksheetRow(string customerShortCode, bool ignoreProductCatalogue, string supplierShortCode, IWorksheetRow worksheetRow);
        GetWorksheetReportDataForDeclarationIdentifierResponse GetWorksheetReportDataForDeclarationIdentifier(
            GetWorksheetReportDataForDeclarationIdentifierRequest request);
        /// <summary>
        /// Reassigning the customer goes by worksheet identifier and a new IAccountLookup, and it
        /// returns nothing.
        /// </summary>
        void UpdateWorksheetCustomer(IEntityIdentifier worksheetIdentifier,
            IAccountLookup newCustomer);
   }
}
