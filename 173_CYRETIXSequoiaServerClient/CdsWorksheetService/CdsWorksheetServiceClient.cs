using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using CYRETIX.Common.Domain.Tools;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;

using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Server.Client.RequestInspector;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService.WorksheetReportMapping;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Server.Client.CdsWorksheetService
{
    /// <summary>
    /// Only constructors and service calls live here. Channel creation, credentials and proxy
    /// disposal come from the ServiceClient base through GetDisposableProxy.
    /// </summary>
    public class CdsWorksheetServiceClient:
        ServiceClient<ICdsWorksheetService>,
        ICdsWorksheetServiceClient
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(

// ReSharper disable PossibleNullReferenceException
 MethodInfo
                .GetCurrentMethod
                ()
                .DeclaringType);
// ReSharper restore PossibleNullReferenceException
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Uses the named endpoint configuration with the base class's default credentials and no
        /// domain-entities provider.
        /// </summary>
        public CdsWorksheetServiceClient(
            string configurationEndPointName)
            : base(configurationEndPointName)
        {
            // The message is built inside a callback handed to the logger rather than formatted
            // before the call.
            Logger.Debug(x=>x.Message(
                string.Format(
                    "Creating a new CdsWorksheetService using endpoint name:[{0}]",
                    configurationEndPointName)));
        }

        /// <summary>
        /// Same as the endpoint-only constructor, but passes an explicit credential to the base
        /// client. The provider is still left null.
        /// </summary>
        public CdsWorksheetServiceClient(
            string configurationEndPointName,
            ICredential credential):
            base(
                configurationEndPointName,
                credential)
        {
            Logger.Debug(x=>x.Message(
                string.Format(
                    "Creating a new CdsWorksheetService using endpoint name:[{0}]",
                    configurationEndPointName)));
        }

        /// <summary>
        /// The endpoint-only variant that also stores a provider for the mappers that rebuild
        /// domain entities from DTOs.
        /// </summary>
        public CdsWorksheetServiceClient(
            string configurationEndPointName,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            Logger.Debug(x=>x.Message(
                string.Format(
                    "Creating a new CdsWorksheetService using endpoint name:[{0}]",
                    configurationEndPointName)));
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Combines an explicit credential with a provider. Use this overload when both
        /// authentication and domain-entity resolution are needed.
        /// </summary>
        public CdsWorksheetServiceClient(
            string configurationEndPointName,
            ICredential credential,
            IDomainEntitiesProvider domainEntitiesProvider):
            base(
                configurationEndPointName,
                credential)
        {
            Logger.Debug(x=>x.Message(
                string.Format(
                    "Creating a new CdsWorksheetService using endpoint name:[{0}]",
                    configurationEndPointName)));
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Sends a new header to the service and returns the identifier it assigns. Nothing is
        /// returned locally beyond that identifier.
        /// </summary>
        public IEntityIdentifier CreateWorksheet(
            ICdsWorksheetHeader worksheetHeader)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                CreateCdsWorksheetResponse response =
                    wrapper
                        .Channel
                        .CreateCdsWorksheet(
                            new CreateCdsWorksheetRequest
                            {
                                CdsWorksheetHeader =
                                    CdsWorksheetHeaderDtoMapper
                                        .ToDto(
                                            worksheetHeader)
                            });

                // The response is not null-checked here, unlike GetCdsWorksheet, so a null reply
                // fails at this member access.
                return
                    EntityIdentifierDtoMapper
                        .ToDomain(
                            response
                                .CdsWorksheetHeaderIdentifier,
                            m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Sends only the worksheet reference. No resulting finalised state comes back, so a caller
        /// needing it must read the worksheet again.
        /// </summary>
        public void ToggleFinalise(string worksheetReference)
        {
            using (ServiceClientWrapper<ICdsWorksheetService> wrapper = GetDisposableProxy())
            {
                wrapper.Channel.ToggleFinalise(new ToggleFinaliseRequest {WorksheetReference = worksheetReference});
            }
        }

        /// <summary>
        /// Returns null when the service replies with nothing or with no header.
        /// </summary>
        public ICdsWorksheetHeader GetCdsWorksheet(
            IEntityIdentifier cdsWorksheetHeaderIdentifier)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                GetCdsWorksheetResponse response =
                    wrapper
                        .Channel
                        .GetCdsWorksheet(
                            new GetCdsWorksheetRequest
                            {
                                WorksHeaderIdentifier =
                                    EntityIdentifierDtoMapper
                                        .ToDto(
                                            cdsWorksheetHeaderIdentifier)
                            });

                // The null-conditional chain stops before Let when response or its header is null,
                // so no mapper runs and null is returned.
                return
                    response
                        ?.CdsWorksheetHeader
                        ?.Let(
                            x =>
                                CdsWorksheetHeaderDtoMapper
                                    .ToDomain(
                                        x,
                                        m_DomainEntitiesProvider));
            }
        }

        /// <summary>
        /// Replaces the worksheet on the server with the mapped header. Nothing is returned.
        /// </summary>
        public void UpdateCdsWorksheet(
            ICdsWorksheetHeader cdsWorksheetHeader)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                wrapper
                    .Channel
                    .UpdateCdsWorksheet(
                        new UpdateCdsWorksheetRequest
                        {
                            CdsWorksheetHeader =
                                CdsWorksheetHeaderDtoMapper
                                    .ToDto(
                                        cdsWorksheetHeader)
                        });
            }
        }

        /// <summary>
        /// Deletes one worksheet by identifier. For several worksheets, DeleteCdsWorksheets sends
        /// all identifiers in one request.
        /// </summary>
        public void DeleteCdsWorksheet(
            IEntityIdentifier cdsWorksheetHeaderIdentifier)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                wrapper
                    .Channel
                    .DeleteCdsWorksheet(
                        new DeleteCdsWorksheetResquest
                        {
                            WorksHeaderIdentifier =
                                EntityIdentifierDtoMapper
                                    .ToDto(
                                        cdsWorksheetHeaderIdentifier)
                        });
            }
        }

        /// <summary>
        /// Unlike most readers in this class, this one returns an empty list rather than null when
        /// the service has nothing.
        /// </summary>
        public IList<CdsWorksheetSummary> GetWorksheetsToImport(
            string worksheetType,
            IAccountLookup customer)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                // A null customer is sent as a null DTO instead of being passed to the mapper, so
                // callers may omit the customer filter.
                GetWorksheetsToImportResponse response
                    = wrapper
                        .Channel
                        .GetWorksheetsToImport(
                            new GetWorksheetsToImportRequest
                            {
                                Customer =
                                    customer != null
                                        ? AccountLookupDtoMapper
                                            .ToDto(customer)
                                        : null,
                                CdsWorksheetType =
                                    worksheetType
                            });

                // Created before the null check so the early return below hands back an empty
                // list, never null.
                IList<CdsWorksheetSummary> worksheetSummaries = new List<CdsWorksheetSummary>();

                if (response?.CdsWorksheetHeaders == null) { return worksheetSummaries; }


                foreach (var headers in response.CdsWorksheetHeaders)
                {
                    var worksheetSummary = new CdsWorksheetSummary();

                    // ValueInjecter's default InjectFrom copies properties matching by name and
                    // type from the header DTO onto the summary.
                    worksheetSummary
                        .InjectFrom(headers);

                    // The customer is converted separately through the account lookup mapper,
                    // because the summary holds a domain lookup built from the DTO's customer.
                    worksheetSummary.Customer = AccountLookupDtoMapper.ToDomain(
                        headers.Customer,
                        m_DomainEntitiesProvider);

                    worksheetSummaries.Add(worksheetSummary);
                }

                return worksheetSummaries;
            }
        }

        /// <summary>
        /// The declaration and its organised worksheet items travel in one request. The server's
        /// save details come back as a result object.
        /// </summary>
        public CdsSaveDeclarationResultInformation SaveDeclarationAndTransitionalData(
            ICdsDeclaration cdsDeclaration, IList<IOrganisedCdsWorksheetItem> organisedCdsWorksheetItems)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                // Select on a null item list throws ArgumentNullException while the request is
                // being built, before the channel call is made.
                SaveDeclarationAndTransitionalDataResponse response
                    = wrapper
                        .Channel
                        .SaveDeclarationAndTransitionalData(
                            new SaveDeclarationAndTransitionalDataRequest
                            {
                                DeclarationToSave = CdsDeclarationDtoMapper.ToDto(
                                    cdsDeclaration),
                                OrganisedCdsWorksheetItems =
                                    organisedCdsWorksheetItems.Select(x => 
                                        OrganisedCdsWorksheetItemDtoMapper.ToDto(
                                        x)).ToList()
                            });

                // A null response yields a result with every property at its default. Otherwise
                // SaveDeclarationResultInformation is read without a null check, and its
                // identifier and status go through mappers while the row version and audit fields
                // are copied as they are.
                return response == null
                    ? new CdsSaveDeclarationResultInformation()
                    : new CdsSaveDeclarationResultInformation
                    {
                          CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(
                              response.SaveDeclarationResultInformation.CdsDeclarationIdentifier,
                           m_DomainEntitiesProvider),
                           RowVersion = response.SaveDeclarationResultInformation.RowVersion,
                           DeclarationStatus = CdsDeclarationStatusLookupDtoMapper.ToDomain(
                               response.SaveDeclarationResultInformation.DeclarationStatus,
                            m_DomainEntitiesProvider),
                            CreatedOn = response.SaveDeclarationResultInformation.CreatedOn,
                            CreatedBy = response.SaveDeclarationResultInformation.CreatedBy,
                            StatusDateTime = response.SaveDeclarationResultInformation.StatusDateTime
                    };
            }
        }

        /// <summary>
        /// Asks the service to build a declaration from already organised items. The declaration is
        /// returned unsaved, and SaveDeclarationAndTransitionalData is what persists one.
        /// </summary>
        public ICdsDeclaration MapOrganisedWorksheetRowsToCdsDeclaration(
            IList<IOrganisedCdsWorksheetItem> organisedItemsToMap)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                MapOrganisedWorksheetRowsToCdsDeclarationResponse response
                    = wrapper
                        .Channel
                        .MapOrganisedWorksheetRowsToCdsDeclaration(
                            new MapOrganisedWorksheetRowsToCdsDeclarationRequest
                            {
                                OrganisedCdsWorksheetItems = organisedItemsToMap.Select(x => 
                                    OrganisedCdsWorksheetItemDtoMapper.ToDto(
                                    x)).ToList()
                            });

                // Null when the reply or its DeclarationToSave is null. Otherwise the DTO is
                // mapped with the provider.
                return response?.DeclarationToSave
                    ?.Let(
                        dto => CdsDeclarationDtoMapper.ToDomain(
                            dto,
                            m_DomainEntitiesProvider));

            }
        }

        /// <summary>
        /// Sends raw rows for the server to group and returns the grouped items. These are the
        /// input that MapOrganisedWorksheetRowsToCdsDeclaration and
        /// SaveDeclarationAndTransitionalData take.
        /// </summary>
        public IList<IOrganisedCdsWorksheetItem> OrganiseWorksheetRows(
            IList<IOrganisableCdsWorksheetRow> rowsToOrganise)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                // OrganisedRows is read straight off the reply, so a null reply throws here, while
                // a null OrganisedRows only makes the method return null.
                IList<OrganisedCdsWorksheetItemDto> response
                    = wrapper
                        .Channel
                        .OrganiseWorksheetRows(
                            new OrganiseWorksheetRowsRequest
                            {
                                RowsToOrganise =
                                    rowsToOrganise.Select(x => 
                                        OrganisableCdsWorksheetRowDtoMapper.ToDto(
                                            x)).ToList()
                            }).OrganisedRows;

                // The result is null, not an empty list, when the server sends no organised rows.
                // ToList materializes the mapped items before the proxy is disposed.
                return response?.Select(x => OrganisedCdsWorksheetItemDtoMapper.ToDomain(
                    x,
                    m_DomainEntitiesProvider)).ToList();
            }
        }
        /// <summary>
        /// Sends every identifier in a single request. A null list throws from Select before any
        /// call is made.
        /// </summary>
        public void DeleteCdsWorksheets(
            IList<IEntityIdentifier> worksheetIdentifiers)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                wrapper
                    .Channel
                    .DeleteCdsWorksheets(
                        new DeleteCdsWorksheetsRequest
                        {
                            WorksHeaderIdentifier =
                                worksheetIdentifiers.Select(x => 
                                    EntityIdentifierDtoMapper.ToDto(x)).ToList()
                        });
            }
        }

        /// <summary>
        /// Streams a worksheet file to the service and returns the identifier of the created
        /// worksheet, or null when none comes back.
        /// </summary>
        public IEntityIdentifier ImportWorksheet(
            System.IO.Stream worksheetToImport,
            string translatorName,
            string worksheetReference,
            WorksheetTypeEnum worksheetType,
            IEntityIdentifier associatedCustomer,
            string filename)
        {
            // Everything except the stream goes into this request object. The channel operation
            // below receives only the stream.
            var request = new ImportCdsWorksheetRequest
            {
                AssociatedAccountIdentifier = EntityIdentifierDtoMapper.ToDto(associatedCustomer),
                TranslatorName = translatorName,
                WorksheetReference = worksheetReference,
                WorksheetType = worksheetType,
                Filename = filename
            };

            // The request is handed to the proxy through an endpoint behaviour wrapping a provider
            // that holds it. It must therefore be built before GetDisposableProxy is called with
            // this behaviour list.
            var behaviors = new List<IEndpointBehavior> { new RequestEndpointBehavior<ImportCdsWorksheetRequest>(new MessageInspectorRequestProvider<ImportCdsWorksheetRequest> { Request = request }) };
  
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy(behaviors))
            {
                // The stream is passed as it is. Its position and lifetime stay with the caller.
                ImportCdsWorksheetResponse response
                    = wrapper
                        .Channel
                        .ImportCdsWorksheet(
                            worksheetToImport);

                // Null when the reply or its identifier is null. Otherwise the identifier DTO is
                // mapped with the provider.
                return
                    response
                        ?.CdsWorksheetIdentifier
                        ?.Let(
                            x =>
                                EntityIdentifierDtoMapper
                                    .ToDomain(
                                        x,
                                        m_DomainEntitiesProvider));
            }
        }

        /// <summary>
        /// Returns an empty list when the service finds no transitional rows. Each item pairs a
        /// transitional row with the worksheet row it came from.
        /// </summary>
        public IList<TransitionalRowInformation> GetTransitionalData(
            IEntityIdentifier cdsDeclarationIdentifier)
        {
            // Declared outside the using block so the same instance is returned whether the loop
            // runs or the early return is taken.
            IList<TransitionalRowInformation> tdInformation = new List<TransitionalRowInformation>();

            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                GetTransitionalDataResponse response
                    = wrapper
                        .Channel
                        .GetTransitionalData(
                            new GetTransitionalDataRequest
                            {
                                CdsDeclarationIdentifier =
                                    EntityIdentifierDtoMapper
                                        .ToDto(
                                            cdsDeclarationIdentifier)
                            });

                // Only the row list is checked. The response itself is dereferenced directly, so a
                // null reply throws rather than yielding an empty list.
                if (response.TransitionalRowInformation == null ||
                    !response.TransitionalRowInformation.Any()) { return tdInformation; }

                foreach (TransitionalRowInformationDto transitionalRowInformationDto in
                    response.TransitionalRowInformation)
                {
                    // The item number and worksheet reference are copied as they are. Both row
                    // objects go through their own mappers with the shared provider.
                    var rowInformation = new TransitionalRowInformation
                    {
                        ItemNumber = transitionalRowInformationDto.ItemNumber,
                        WorksheetReference = transitionalRowInformationDto.WorksheetReference,
                        TransitionalRow = TransitionalRowDtoMapper.ToDomain(transitionalRowInformationDto.TransitionalRow, m_DomainEntitiesProvider),
                        WorksheetRow = CdsWorksheetRowDtoMapper.ToDomain(transitionalRowInformationDto.WorksheetRow, m_DomainEntitiesProvider)
                    };

                    tdInformation.Add(
                        rowInformation);
                }
            }
            return tdInformation;
        }

        /// <summary>
        /// Removes the listed transitional rows in one request, with every identifier converted to
        /// a DTO first.
        /// </summary>
        public void DeleteTransitionalRows(IList<IEntityIdentifier> transitionalRowIdentifiers)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                wrapper
                    .Channel
                    .DeleteTransitionalRows(
                        new DeleteTransitionalRowsRequest
                        {
                            TransitionalRowIdentifiers =
                                transitionalRowIdentifiers.Select(x =>
                                    EntityIdentifierDtoMapper.ToDto(x)).ToList()
                        });
            }
        }

        /// <summary>
        /// Asks the server to apply one worksheet row to one declaration item and returns the
        /// outcome wrapped in a result object.
        /// </summary>
        public MapWorksheetRowToDeclarationItemResult MapWorksheetRowToDeclarationItem(
            ICdsDeclarationItem declarationItem, ICdsWorksheetRow worksheetRow)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                MapWorksheetRowToDeclarationItemResponse response
                    = wrapper
                        .Channel
                        .MapWorksheetRowToDeclarationItem(
                            new MapWorksheetRowToDeclarationItemRequest
                            {
                                DeclarationItem = 
                                    CdsDeclarationItemDtoMapper.ToDto(declarationItem), 
                                WorksheetRow = CdsWorksheetRowDtoMapper.ToDto(worksheetRow)
                            }
                        );
                // The wrapper is always created, but MappedItem stays null when the reply has no
                // item. A null response throws at this access.
                return new MapWorksheetRowToDeclarationItemResult
                {
                    MappedItem = response.DeclarationItem?.Let(
                        x => CdsDeclarationItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider))
                };
            }
        }

        /// <summary>
        /// Unlike GetWorksheetsToImport, the new customer goes to the mapper with no null guard.
        /// </summary>
        public void UpdateCdsWorksheetCustomer(IEntityIdentifier worksheetIdentifier, IAccountLookup newCustomer)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                wrapper
                    .Channel
                    .UpdateCdsWorksheetCustomer(
                        new UpdateCdsWorksheetCustomerRequest
                        {
                            NewCustomer =  AccountLookupDtoMapper.ToDto(newCustomer),
                            CdsWorksheetIdentifier = EntityIdentifierDtoMapper
                                            .ToDto(
                                                worksheetIdentifier)
                        });
            }
        }

        /// <summary>
        /// Sends the identifiers of worksheets for the server to finalise automatically. Nothing
        /// comes back.
        /// </summary>
        public void AutoFinaliseCompletedWorksheets(IList<IEntityIdentifier> worksheetHeaderIdentifiers)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                wrapper
                    .Channel
                    .AutoFinaliseCompletedWorksheets(
                        new AutoFinaliseCompletedWorksheetsRequest
                        {
                            WorksheetIdentifiers =
                                worksheetHeaderIdentifiers.Select(x =>
                                    EntityIdentifierDtoMapper.ToDto(x)).ToList()
                        });
            }
        }

        /// <summary>
        /// Looks up report rows by worksheet reference. GetWorksheetReportForCdsDeclaration does
        /// the same by declaration local reference number.
        /// </summary>
        public IList<CdsWorksheetReportRow> GetCdsWorksheetReportForWorksheetHeader(string worksheetReference)
        {

            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                CdsWorksheetReportForWorksheetHeaderResponse response
                    = wrapper
                        .Channel
                        .GetCdsWorksheetReportForWorksheetHeader(
                            new CdsWorksheetReportForWorksheetHeaderRequest
                            {
                                WorksheetReference = worksheetReference
                            });
                return response?.CdsWorksheetReportRows
                    ?.Select(
                        x => CdsWorksheetReportRowDtoMapper.ToDomain(x))
                        .ToList();
            }
        }

        /// <summary>
        /// Returns report rows for the worksheets linked to the declaration with this local
        /// reference number.
        /// </summary>
        public IList<CdsWorksheetReportRow> GetWorksheetReportForCdsDeclaration(string localReferenceNumber)
        {
            using (ServiceClientWrapper<ICdsWorksheetService>
                wrapper = GetDisposableProxy())
            {
                GetWorksheetReportForCdsDeclarationResponse response
                    = wrapper
                        .Channel
                        .GetWorksheetReportForCdsDeclaration(
                            new GetWorksheetReportForCdsDeclarationRequest
                            {
                                LocalReferenceNumber = localReferenceNumber
                            });
                // Same null handling and mapping as the worksheet-header report: null for no rows,
                // otherwise one domain row per DTO row.
                return response?.CdsWorksheetReportRows
                    ?.Select(
                        x => CdsWorksheetReportRowDtoMapper.ToDomain(x))
                        .ToList();
            }
        }
    }
}
