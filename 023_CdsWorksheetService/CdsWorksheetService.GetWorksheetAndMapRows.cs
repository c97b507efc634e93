/*
 * Serves two worksheet operations. The first converts the request's identifier into a domain
 * identity, loads the header data for its Id, and maps the result to a domain header and then to a
 * DTO. The second converts the posted organised items into domain rows, gathers their worksheet
 * headers, and builds a declaration from both, returned as a DTO. Both share the domain entities
 * provider and lookup service.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.CdsWorksheetService.Model;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowCdsDeclarationMapping;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    public partial class CdsWorksheetService : ICdsWorksheetService
    {
        /// <summary>
        /// Returns a CDSWorksheet header that can be passed to the client to
        /// render the screen that contains lists of what is associated with that
        /// header.
        /// </summary>
        public GetCdsWorksheetResponse GetCdsWorksheet(GetCdsWorksheetRequest request)
        {
            // The message is built inside a lambda, so the string is only formatted when the
            // logger evaluates it.
            Logger.Debug(x => x.Message(string.Format("Received a request to retreive a worsheet with ID: [{0}]", request.WorksHeaderIdentifier.EntityId)));
            var worksheetHeaderIdentity = request.WorksHeaderIdentifier.ToDomain(m_DomainEntitiesProvider);
            // The data lookup uses the converted identity's Id, not the raw EntityId from the
            // request.
            var worksheetHeaderData = m_WorksheetDataProvider.GetCdsWorksheetHeader(worksheetHeaderIdentity.Id);

            // A missing header is not an error: the caller gets a response whose
            // CdsWorksheetHeader is left unset, so clients must check it.
            if (worksheetHeaderData == null)
            {
                Logger.Debug(x => x.Message(string.Format("No CDS worksheet found matching ID: [{0}]", request.WorksHeaderIdentifier.EntityId)));
                return new GetCdsWorksheetResponse();
            }

            // Mapping goes data to domain first, using the lookup service, and only then domain to
            // DTO.
            var cdsWorksheetHeader = worksheetHeaderData.ToDomain(m_DomainEntitiesProvider, m_LookupService);

            var response = new GetCdsWorksheetResponse
            {
                CdsWorksheetHeader = CdsWorksheetHeaderDtoMapper.ToDto(cdsWorksheetHeader)
            };

            return response;                                                          
        }


        /// <summary>
        /// Takes the given orphaned worksheet rows and the given header, and combines
        /// them into a valid Declaration object that is sent back to the client.
        /// </summary>
        public MapOrganisedWorksheetRowsToCdsDeclarationResponse MapOrganisedWorksheetRowsToCdsDeclaration(MapOrganisedWorksheetRowsToCdsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("A request has been received to MapOrganisedWorksheetRowsToCdsDeclaration from [{0}] organised items", request.OrganisedCdsWorksheetItems.Count)));
            // ToList converts each item once, so the same row list feeds both the header lookup
            // and the mapper.
            var organisedRows = request.OrganisedCdsWorksheetItems.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
            // Headers are derived from the converted rows rather than supplied by the request.
            var worksheetHeaders = GetAssociatedWorksheetHeaders(organisedRows);

            // A new mapper is built per call from the shared provider, tariff client and lookup
            // service.
            var declarationToSave = 
                new WorksheetRowCdsDeclarationMapper(m_DomainEntitiesProvider, TariffServiceClient, m_LookupService).CreateCdsDeclarationFromWorksheetRows(organisedRows, worksheetHeaders);

            // The logged count is the number of request items, not of anything in the built
            // declaration.
            Logger.Debug(x => x.Message(string.Format("Successfully mapped [{0}] organised items to a CDS Declaaration. Returning result", request.OrganisedCdsWorksheetItems.Count)));

            return new MapOrganisedWorksheetRowsToCdsDeclarationResponse
            {
                DeclarationToSave = declarationToSave.ToDto()
            };
        }

        #region Nested Types

        /// <summary>
        /// Provides the usual three constructors so it can be created bare, with a message, or with
        /// a message and an inner cause.
        /// </summary>
        internal class ImportCdsWorksheetRequestNotFoundException : Exception
        {
            public ImportCdsWorksheetRequestNotFoundException() : base()
            {                
            }

            public ImportCdsWorksheetRequestNotFoundException(string message) : base(message)
            {                
            }

            public ImportCdsWorksheetRequestNotFoundException(string message, Exception inner) : base(message, inner)
            {
            }
        }
        #endregion
    }

}
