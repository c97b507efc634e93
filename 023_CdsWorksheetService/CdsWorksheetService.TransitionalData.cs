/*
 * Handles a declaration's transitional rows, maps a worksheet row onto a CDS declaration item, and
 * changes a worksheet's customer. Each method converts request DTOs into domain identifiers or
 * entities through m_DomainEntitiesProvider and passes the work to m_WorksheetDataProvider,
 * mapping any result back into a response DTO. Deleting transitional rows reads the related
 * worksheet header IDs first, then deletes the rows, then unfinalises each of those headers. A row
 * is mapped onto an item only when their hashes agree or the item's hash is zero; otherwise a WCF
 * fault is thrown.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService
{
    using System;
    using System.Linq;
    using CYRETIX.Sequoia.Client.Service.Contracts;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowOrganise;
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowCdsDeclarationMapping;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
    using CYRETIX.Common.Logging;
    using System.ServiceModel;

    public partial class CdsWorksheetService : ICdsWorksheetService
    {
        /// <summary>
        /// Resolves the declaration identifier to its domain Id and returns every transitional row
        /// the data provider holds for it, each mapped to a DTO.
        /// </summary>
        public GetTransitionalDataResponse GetTransitionalData(GetTransitionalDataRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get transitional data for Declaration Id: {0}", request.CdsDeclarationIdentifier.EntityId));
            var declarationId = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            var transitionalData = m_WorksheetDataProvider.GetTransitionalData(declarationId.Id);

            // A null collection returns a bare response without running the mapping, while an
            // empty collection reaches the Select and yields an empty list.
            if(transitionalData == null)
            {
                Logger.Debug(x => x.Message("No available transitional rows found"));
                return new GetTransitionalDataResponse();
            }

            var transitionalRows =
                transitionalData.Select(
                    transitionalDataRow => TransitionalRowInformationMapper.MapToDto(transitionalDataRow, m_DomainEntitiesProvider)).ToList();

            Logger.Debug(x => x.Message("Return transitional data for Declaration Id: {0}", request.CdsDeclarationIdentifier.EntityId));
            return new GetTransitionalDataResponse
                       {TransitionalRowInformation = transitionalRows};
        }

        public DeleteTransitionalRowsResponse DeleteTransitionalRows(
            DeleteTransitionalRowsRequest request)
        {
            Logger.Debug(x => x.Message("A request has been received to delete transitional rows for [{0}] row(s)",request.TransitionalRowIdentifiers.Count()));

            // The identifiers are materialised once so the same list of Ids feeds both the header
            // lookup and the delete.
            var transitionalRowIdentifiers =
                request.TransitionalRowIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).Select(x=> x.Id).ToList();

            Logger.Debug(x => x.Message("Invoking Data Provider to Get Worksheet Header IDs related to the transitional rows."));
            // Headers are read before the delete, while the rows still exist to relate them to.
            var relatedWorksheetHeaders = m_WorksheetDataProvider.GetWorksheetHeaderIdsRelatedToTransitionalRows(transitionalRowIdentifiers);

            Logger.Debug(x => x.Message("Invoking Data Provider to Delete Transitional Rows"));
            m_WorksheetDataProvider.DeleteTransitionalRows(transitionalRowIdentifiers);

            //Need to unfinalise the worksheets associated with the deleted rows
            if (relatedWorksheetHeaders != null)
            {
                // Headers are unfinalised one call at a time after the delete, so an exception
                // part way through leaves the rows deleted and only the earlier headers
                // unfinalised.
                foreach (var relatedWorksheetHeaderId in relatedWorksheetHeaders)
                {
                    Logger.Debug(x => x.Message("Unfinalising related CDS Worksheet Header with ID: [{0}]", relatedWorksheetHeaderId));
                    
                    m_WorksheetDataProvider.UnfinaliseWorksheetHeader(relatedWorksheetHeaderId);
                }
            }

            Logger.Debug(x => x.Message("Delete Transitional rows succeeded. returning."));
            return new DeleteTransitionalRowsResponse();
        }

        /// <summary>
        /// This method is used to split/organise the rows within a worksheet import file.
        /// Each row of the worksheet correlates to a declaration Item within a cds decalraration
        /// The system will map each row of the worksheet to a declaration item, to then indentify
        /// which rows are related to the same declaration so page increases and suchlike can be
        /// calculated.
        /// </summary>
        public MapWorksheetRowToDeclarationItemResponse MapWorksheetRowToDeclarationItem(
            MapWorksheetRowToDeclarationItemRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to MapWorksheetRowToDeclarationItem"));

            var declarationItem = CdsDeclarationItemDtoMapper.ToDomain(request.DeclarationItem, m_DomainEntitiesProvider);
            var worksheetRow = CdsWorksheetRowDtoMapper.ToDomain(request.WorksheetRow, m_DomainEntitiesProvider);

            // Both hashes come from the same calculator so that a row and an item built from
            // matching data can be compared.
            var hashCalculator = new HashCalculator();
            var declarationItemHash = hashCalculator.GetDeclarationItemHash(declarationItem);

            // An item hash of zero accepts any row, and because of short-circuiting the row hash
            // is not computed in that case; for example, an item hashing to 17 is only mapped from
            // a row that also hashes to 17.
            if (declarationItemHash == 0 || declarationItemHash == hashCalculator.GetWorksheetRowHash(worksheetRow))
            {
                // Defaults to import and becomes export only when the row names a non-empty parent
                // header Id, the stored header is found, and its WorksheetType equals "Cds Export"
                // ignoring case, so "CDS EXPORT" also counts.
                var isExportType = false;
                if (worksheetRow.WorksheetHeader != null &&
                    worksheetRow.WorksheetHeader.Id != Guid.Empty)
                {
                    // The type is read from the stored header by Id rather than from the header
                    // object attached to the row.
                    var worksheetCdsHeader = m_WorksheetDataProvider.GetCdsWorksheetHeader(worksheetRow.WorksheetHeader.Id);
                    if (worksheetCdsHeader != null)
                    {
                        isExportType = worksheetCdsHeader.WorksheetType.Equals("Cds Export",
                                                                               StringComparison.OrdinalIgnoreCase);
                    }
                }
                else
                {
                    Logger.Debug(x => x.Message("Row to import into CDS declaration item is missing a parent header, therefore is treated as import type"));        
                }

                // A new mapper is built for each call from the entities provider, the tariff
                // client and the lookup service, and the item it returns is what goes back in the
                // response.
                var updatedItem = new WorksheetRowCdsDeclarationMapper(m_DomainEntitiesProvider, TariffServiceClient, m_LookupService).MapCdsDeclarationItemFromSingleRow(
                    declarationItem,
                    worksheetRow,
                    isExportType);


                return new MapWorksheetRowToDeclarationItemResponse
                {
                    DeclarationItem = CdsDeclarationItemDtoMapper.ToDto(updatedItem)
                };
            }

            Logger.Debug(x => x.Message("The worksheet row and declaration item hash codes do not match. Unable to Map worksheet row to declaration item"));        

            // Reached only on a hash mismatch; the typed fault lets WCF clients catch the
            // incompatibility as a declared fault rather than a general error.
            throw new FaultException<WorksheetRowAndDeclarationItemIncompatibleFault>(new WorksheetRowAndDeclarationItemIncompatibleFault());
        }

		public UpdateCdsWorksheetCustomerResponse UpdateCdsWorksheetCustomer(UpdateCdsWorksheetCustomerRequest request)
		{
			var worksheetIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsWorksheetIdentifier, m_DomainEntitiesProvider);
		    // The worksheet is checked before the customer is mapped or any write is made.
		    this.EnsureWorksheetIsValid(worksheetIdentifier);

			var customer = AccountLookupDtoMapper.ToDomain(request.NewCustomer, m_DomainEntitiesProvider);

            // The data provider stores the customer by identifier Id, so the mapped account is
            // first resolved to its entity identifier.
            var customerIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(customer);

			Logger.Debug(x => x.Message("About to update CDS Worksheet Customer Account with ID [{0}] for Worksheet [{1}]",customerIdentifier.Id,worksheetIdentifier.Id));
			
			// Only the two Ids are passed on; the response carries no data back to the caller.
			m_WorksheetDataProvider.UpdateWorksheetCustomerAccount(worksheetIdentifier.Id, customerIdentifier.Id);

			return new UpdateCdsWorksheetCustomerResponse();
		}
    }
}
