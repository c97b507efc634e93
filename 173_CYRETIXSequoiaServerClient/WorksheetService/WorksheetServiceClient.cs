/*
 * Calls the worksheet service through proxies obtained from the ServiceClient base, one proxy per
 * method call, disposed when that call's using block ends. Most members pass request and response
 * contracts through unchanged. The rest build a request from domain objects with the DTO mappers
 * and map the response back with an IDomainEntitiesProvider. OrganiseWorksheetRows returns rows
 * grouped into lists, the same shape BuildDeclarationItemsFromWorksheet takes to produce
 * declaration items. ImportWorksheet sends only a stream, so its request travels through a message
 * inspector provider attached as an endpoint behaviour to that one proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.RequestInspector;
using Microsoft.Practices.ObjectBuilder2;

namespace CYRETIX.Sequoia.Server.Client.WorksheetService
{
    public class WorksheetServiceClient : ServiceClient<IWorksheetService>, IWorksheetServiceClient
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the request for the next ImportWorksheet call; created once per client and read by
        /// the endpoint behaviour added to the import proxy.
        /// </summary>
        private readonly MessageInspectorRequestProvider<ImportWorksheetRequest> m_ImportWorksheetMessageInspectorRequestProvider;
        /// <summary>
        /// Set only by the three-argument constructor and read only by the two MapProductDetails
        /// methods; every other mapping method takes its provider as a parameter instead.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public WorksheetServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new WorksheetServiceClient using endpoint name:[{0}]", configurationEndPointName);
            m_ImportWorksheetMessageInspectorRequestProvider = new MessageInspectorRequestProvider<ImportWorksheetRequest>();
        }

        public WorksheetServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new WorksheetServiceClient using endpoint name:[{0}]", configurationEndPointName);
            m_ImportWorksheetMessageInspectorRequestProvider = new MessageInspectorRequestProvider<ImportWorksheetRequest>();
        }

        public WorksheetServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.DebugFormat("Creating a new WorksheetServiceClient using endpoint name:[{0}]", configurationEndPointName);
            m_ImportWorksheetMessageInspectorRequestProvider = new MessageInspectorRequestProvider<ImportWorksheetRequest>();
        }

        #region IWorksheetService Members

        /// <summary>
        /// This and the pass-through methods that follow each open their own proxy and return the
        /// service response as is. Disposal is left to the using block, which runs after the return
        /// value has been obtained.
        /// </summary>
        public CreateWorksheetResponse CreateWorksheet(CreateWorksheetRequest request)
        {
            using(var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.CreateWorksheet(request);
            }
        }

        public UpdateWorksheetResponse UpdateWorksheet(UpdateWorksheetRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.UpdateWorksheet(request);
            }
        }

        public GetWorksheetResponse GetWorksheet(GetWorksheetRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.GetWorksheet(request);
            }
        }

        public DeleteWorksheetResponse DeleteWorksheet(DeleteWorksheetRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.DeleteWorksheet(request);
            }
        }

        public DeleteWorksheetsResponse DeleteWorksheets(DeleteWorksheetsRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.DeleteWorksheets(request);
            }
        }

        public GetTranslatorsByCustomerResponse GetTranslatorsByCustomer(GetTranslatorsByCustomerRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.GetTranslatorsByCustomer(request);
            }
        }

        public ToggleFinaliseWorksheetResponse ToggleFinalisation(ToggleFinaliseWorksheetRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.ToggleFinalisation(request);
            }
        }

        public GetTransitionalDataResponse GetTransitionalData(GetTransitionalDataRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.GetTransitionalData(request);
            }
        }

        public SaveTransitionalDataResponse SaveTransitionalData(SaveTransitionalDataRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.SaveTransitionalData(request);
            }
        }

        /// <summary>
        /// Takes the same GetWorksheetRequest contract as GetWorksheet but calls the report data
        /// operation.
        /// </summary>
        public GetWorksheetReportDataResponse GetWorksheetReportData(GetWorksheetRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.GetWorksheetReportData(request);
            }
        }

        public ImportWorksheetResponse ImportWorksheet(ImportWorksheetRequest request, Stream fileStream)
        {
            // The request is set within the client - This is bad practice but the service call does not take a strongly typed request that can be modified as required i.e.
            // ImportWorksheetResponse ImportWorksheet(Stream fileStream); //Hence requires the message inspector to put a message query string within the message header which
            // carries the required information.  Current state of the unity container causes issues when resolving the IMessageInspectorRequestProvider<ImportWorksheetRequest> type
            // and therefore the client is updated prior to calling ImportWorksheet with the supplied request.
            m_ImportWorksheetMessageInspectorRequestProvider.Request = request;

            // The behaviour is built per call and wraps the shared provider, whose Request was
            // just assigned above.
            var endPointBehaviors = new List<IEndpointBehavior>
            {
                new RequestEndpointBehavior<ImportWorksheetRequest>(m_ImportWorksheetMessageInspectorRequestProvider)
            };

            // The only call in this class that gives GetDisposableProxy a behaviour list.
            using (var disposableClient = GetDisposableProxy(endPointBehaviors))
            {
                // The stream is the whole message body; the request's fields reach the service
                // only through the inspector set up above.
                return disposableClient.Channel.ImportWorksheet(fileStream);
            }
        }

        #endregion IWorksheetService Members

        public IList<IWorksheetModified> GetWorksheetsModifiedWithinDateRange(DateTime startDate, DateTime? endDate, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // EndDate is nullable and is sent as given.
            var request = new GetWorksheetsModifiedWithinDateRangeRequest {StartDate = startDate, EndDate = endDate};
            using (var disposableClient = GetDisposableProxy())
            {
                GetWorksheetsModifiedWithinDateRangeResponse response = disposableClient.Channel.GetWorksheetsModifiedWithinDateRange(request);
                // ToList forces every DTO to be mapped before the proxy is disposed, using the
                // provider passed in rather than the field.
                return response.ModifiedWorksheets.Select(x => WorksheetModifiedDtoMapper.ToDomain(x, domainEntitiesProvider)).ToList();
            }
        }

        public IEnumerable<IWorksheetSummary> GetWorksheetSummariesForDeclaration(string customerShortCode, Movement declarationMovementType, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var request = new GetWorksheetSummariesForDeclarationRequest { CustomerShortCode = customerShortCode, DeclarationMovementType = declarationMovementType };
            using (var disposableClient = GetDisposableProxy())
            {
                GetWorksheetSummariesForDeclarationResponse response = disposableClient.Channel.GetWorksheetSummariesForDeclaration(request);
                // A null summary list yields an empty list, so callers can enumerate the result
                // without a null check.
                return response.WorksheetSummaries == null
                       ? new List<IWorksheetSummary>()
                       : response.WorksheetSummaries.Select(x => WorksheetSummary.ToDomain(x, domainEntitiesProvider)).ToList();
            }
        }

        public IWorksheetHeader MapXmlToWorksheet(string xml, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var request = new MapXmlToWorksheetRequest { Xml = xml };
            using (var disposableClient = GetDisposableProxy())
            {
                MapXmlToWorksheetResponse response = disposableClient.Channel.MapXmlToWorksheet(request);
                // A null worksheet in the response is returned as null rather than mapped.
                return response.Worksheet == null ? null : WorksheetHeaderDtoMapper.ToDomain(response.Worksheet, domainEntitiesProvider);
            }
        }

        public IList<IList<IWorksheetRow>> OrganiseWorksheetRows(IList<IOrganisableWorksheetRow> rowsToOrganise, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created outside the using block, so a response with no WorksheetRows still returns
            // an empty outer list.
            var organisedRows = new List<IList<IWorksheetRow>>();
            using (var disposableClient = GetDisposableProxy())
            {
                var request = new OrganiseWorksheetRowsRequest();
                // ForEach is the ObjectBuilder2 extension over IEnumerable; each input row becomes
                // one DTO, in input order.
                rowsToOrganise.ForEach(x => request.WorksheetRowsToOrganise.Add(OrganisableWorksheetRowDtoMapper.ToDto(x)));
                OrganiseWorksheetRowsResponse response = disposableClient.Channel.OrganiseWorksheetRows(request);
                if (response.WorksheetRows != null)
                {
                    foreach (OrganisedRowsDto orgRows in response.WorksheetRows)
                    {
                        // Each returned group keeps its position and becomes one inner list.
                        // Example: groups of 3 rows and 1 row give an outer list of two lists with
                        // counts 3 and 1.
                        organisedRows.Add(orgRows.OrganisedRows.Select(x => WorksheetRowDtoMapper.ToDomain(x, domainEntitiesProvider)).ToList());
                    }
                }
            }

            return organisedRows;
        }

        public ITransitionalDataDeclarationLink BuildDeclarationItemsFromWorksheet(IGbDeclaration declarationToUpdate, IList<IList<IWorksheetRow>> organisedWorksheetRows, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Declared outside the using block, so mapping runs after the proxy is disposed and
            // works only on the returned data.
            BuildDeclarationItemsFromWorksheetResponse response;
            using (var disposableClient = GetDisposableProxy())
            {
                var request = new BuildDeclarationItemsFromWorksheetRequest();
                request.Declaration = GbDeclarationDtoMapper.ToDto(declarationToUpdate);

                foreach (IList<IWorksheetRow> orgRows in organisedWorksheetRows)
                {
                    // Each inner list becomes one OrganisedRowsDto, so the grouping produced by
                    // OrganiseWorksheetRows is sent back intact.
                    request.OrganisedWorksheetRows.Add(new OrganisedRowsDto { OrganisedRows = orgRows.Select(WorksheetRowDtoMapper.ToDto).ToList() });
                }

                response = disposableClient.Channel.BuildDeclarationItemsFromWorksheet(request);
            }

            return response.TransitionalDataDeclarationLink == null ? null : TransitionalDataDeclarationLinkDtoMapper.ToDomain(response.TransitionalDataDeclarationLink, domainEntitiesProvider);
        }

        public IWorksheetHeader MapProductDetailsByWorksheetHeader(IWorksheetHeader worksheetHeader)
        {
            using (var clientWrapper = GetDisposableProxy())
            {
                var request = new MapProductDetailsByWorksheetHeaderRequest();
                request.WorksheetHeader = WorksheetHeaderDtoMapper.ToDto(worksheetHeader);

                MapProductDetailsByWorksheetHeaderResponse response = clientWrapper.Channel.MapProductDetailsByWorksheetHeader(request);

                // The null-conditional covers both a null response and a null header. The result
                // is mapped with the provider field set by the constructor.
                return response?.WorksheetHeader == null ?
                    null : WorksheetHeaderDtoMapper.ToDomain(response.WorksheetHeader, m_DomainEntitiesProvider);
            }
        }

        public IWorksheetRow MapProductDetailsByWorksheetRow(string customerShortCode, bool ignoreProductCatalogue,
                                                             string supplierShortCode, IWorksheetRow worksheetRow)
        {
            using (var clientWrapper = GetDisposableProxy())
            {
                var request = new MapProductDetailsByWorksheetRowRequest();
                request.CustomerShortCode = customerShortCode;
                request.IgnoreProductCatalogue = ignoreProductCatalogue;
                request.SupplierShortCode = supplierShortCode;
                request.WorksheetRow = WorksheetRowDtoMapper.ToDto(worksheetRow);

                MapProductDetailsByWorksheetRowResponse response = clientWrapper.Channel.MapProductDetailsByWorksheetRow(request);

                // As with the header version, a null response or a null row gives null, and
                // mapping uses the constructor's provider field.
                return response?.WorksheetRow == null ?
                    null : WorksheetRowDtoMapper.ToDomain(response.WorksheetRow, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// A pass-through like those above, taking a declaration identifier request instead of a
        /// worksheet request.
        /// </summary>
        public GetWorksheetReportDataForDeclarationIdentifierResponse GetWorksheetReportDataForDeclarationIdentifier(
            GetWorksheetReportDataForDeclarationIdentifierRequest request)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                return disposableClient.Channel.GetWorksheetReportDataForDeclarationIdentifier(request);
            }
        }

        /// <summary>
        /// Nothing is returned. The identifier and the new customer are converted with their ToDto
        /// extension methods inside the request initializer.
        /// </summary>
        public void UpdateWorksheetCustomer(IEntityIdentifier worksheetIdentifier, IAccountLookup newCustomer)
        {
            using (var disposableClient = GetDisposableProxy())
            {
                disposableClient.Channel.UpdateWorksheetCustomer(
                    new UpdateWorksheetCustomerRequest
                    {
                        NewCustomer = newCustomer.ToDto(),
                        WorksheetIdentifier = worksheetIdentifier.ToDto()
                    });
            }
        }
    }
}
