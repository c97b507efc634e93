/*
 * Entry points of the CDS worksheet service for organising worksheet rows, deleting worksheets and
 * importing a worksheet from a stream. Each one maps its request DTOs to domain objects through
 * m_DomainEntitiesProvider, does its work through the worksheet data provider or the service's
 * helper methods, and maps the results back to DTOs. The import reads the caller's credential and
 * the import request from the WCF operation context rather than from the stream, then creates the
 * header. It then looks up the new header's id by its worksheet reference to build the identifier
 * it returns.
 */
using System;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowOrganise;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    public partial class CdsWorksheetService : Service.Contracts.CdsWorksheetService.ServiceContracts.ICdsWorksheetService
    {
        public OrganiseWorksheetRowsResponse OrganiseWorksheetRows(OrganiseWorksheetRowsRequest request)
        {
            Logger.Debug(x => x.Message("A request has been received to Organise Worksheet Rows"));

            // A null RowsToOrganise list makes Select throw ArgumentNullException before any
            // organising starts.
            var rowsToOrganise = request.RowsToOrganise.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();

            Logger.Debug(x => x.Message(string.Format("[{0}] rows to organise", rowsToOrganise.Count)));

            // A new organiser is built for each call, so no organising state carries over between
            // requests.
            var organiser = new CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowOrganise.WorksheetRowOrganiser(m_DomainEntitiesProvider);

            var organisedRows = organiser.OrganiseRows(rowsToOrganise);

            Logger.Debug(x => x.Message(String.Format("Returning [{0}] Organised Items", organisedRows.Count)));

            return new OrganiseWorksheetRowsResponse
            {
                OrganisedRows = organisedRows.Select(x => x.ToDto()).ToList()
            };
        }

        public DeleteCdsWorksheetsResponse DeleteCdsWorksheets(DeleteCdsWorksheetsRequest request)
        {
            Logger.Debug(string.Format("Request received to delete {0} worksheets", request.WorksHeaderIdentifier.Count));

            var worksheetIds = request.WorksHeaderIdentifier.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();

            Logger.Debug("About to determine if any of the CDS worksheets have been used on a declaration");

            // Every header is read before anything is deleted, so the used check below covers the
            // whole batch.
            var cdsWorksheetHeaders = worksheetIds.Select(x => m_WorksheetDataProvider.GetCdsWorksheetHeader(x.Id)).ToList();

            // If any single worksheet is used, the whole request fails and nothing is deleted. For
            // example, three ids where the second is used delete none of the three.
            if (cdsWorksheetHeaders.Any(x => x.IsUsed))
            {
                var notSpecified = new CdsWorksheetCannotBeDeletedFault();

                throw new FaultException<CdsWorksheetCannotBeDeletedFault>(notSpecified, new FaultReason("Worksheet cannot be deleted as it is linked to one or more declarations"));
            }

            // This loop is reached only when no header is used. Each header object is passed to
            // DoDeleteCdsWorksheet in request order.
            foreach (var entityIdentifierDto in cdsWorksheetHeaders)
            {
                DoDeleteCdsWorksheet(entityIdentifierDto);
            }

            return new DeleteCdsWorksheetsResponse();
        }

        public ImportCdsWorksheetResponse ImportCdsWorksheet(Stream stream)
        {
            Logger.Debug(x => x.Message("Processing request to import CDS worksheet"));

            // A streamed WCF operation carries only the stream in its body, so the credential and
            // the import details arrive through the operation context instead.
            var credential = GetCredentialFromOperationContext();

            Logger.Debug(x => x.Message("Retrieving request from out of band wcf headers..."));

            var request = GetWorksheetRequestFromOperationContext(OperationContext.Current);

            // Error Conditions
            if (credential == null || request == null)
            {
                // A missing credential or request returns an empty response with no worksheet
                // identifier rather than a fault, so callers must check CdsWorksheetIdentifier.
                return new ImportCdsWorksheetResponse();
            }

            // User details serve only the info log. A null result skips the log, and the import
            // goes on.
            var userInfo = UserService.GetUserInformationById(credential.UserId);

            if (userInfo != null)
            {
                Logger.Info(
                    x => x.Message("Request to import worksheet [{0}] by user: [{1}]", request.WorksheetReference,
                                   userInfo.UserName));
            }

            // Convert the dumb data to smart data ;)
            Logger.Debug(x => x.Message("Converting request into CDS Worksheet Header"));

            // The stream is first parsed into a header. The reference and type are then set from
            // the request.
            var cdsWorksheetHeader = ConvertStreamToCdsWorksheet(stream, request);

            cdsWorksheetHeader.WorksheetReference = request.WorksheetReference;
            cdsWorksheetHeader.WorksheetType = GetWorksheetType(request.WorksheetType);

            // The customer id is turned into a lookup filter such as Id = '<guid>' to load the
            // account entity onto the header.
            var customerId = EntityIdentifierDtoMapper.ToDomain(request.AssociatedAccountIdentifier, m_DomainEntitiesProvider);

            // Load in the CustomerEntity
            cdsWorksheetHeader.Customer = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", customerId.Id));

            Logger.Debug(x => x.Message(string.Format("Creating CDS Worksheet with reference [{0}]", cdsWorksheetHeader.WorksheetReference)));

            DoCreateWorksheet(cdsWorksheetHeader);

            Logger.Debug(x => x.Message(string.Format("Retrieving CdsWorksheetHeaderId for CDS Worksheet with reference [{0}] ", cdsWorksheetHeader.WorksheetReference)));

            // After creation, the new header's id is found again by its worksheet reference, so
            // that reference must identify the stored worksheet.
            var cdsWorksheetHeaderId = this.m_WorksheetDataProvider.GetWorksheetHeaderId(cdsWorksheetHeader.WorksheetReference);

            // Both null and Guid.Empty count as not found. Either one fails the import with
            // InvalidOperationException, after DoCreateWorksheet has already run.
            if (cdsWorksheetHeaderId == null || cdsWorksheetHeaderId == Guid.Empty)
            {
                throw new InvalidOperationException(
                    string.Format("Failed to retrieve CdsWorksheetHeaderId for created worksheet with the reference [{0}]",
                                  cdsWorksheetHeader.WorksheetReference));
            }

            Logger.Debug(x => x.Message(string.Format("CDS Worksheet with the reference [{0}] created successfully", cdsWorksheetHeader.WorksheetReference)));

            // The returned identifier is built from the id that was looked up, not from the header
            // object that was created.
            return new ImportCdsWorksheetResponse

            {

                CdsWorksheetIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(cdsWorksheetHeaderId.Value))

            };

        }
    }
}
