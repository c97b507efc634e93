/*
 * Defines the WCF service class, which is created per call, so its fields and lazily created
 * clients last for one request only. Domain entities, data access, XML, lookups, publishing and
 * the file system come through the constructor. The gateway, message log, user, cache and NCTS
 * clients come from the client factory on first use. The operations here generate a guarantee
 * report through a helper object, page through movement search results from Helios, and create a
 * movement by validating it, saving it locally and then creating it in Helios.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Web;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.CtcService.Model.HeliosContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.CtcService.Mappers;
using Newtonsoft.Json;
using CYRETIX.Sequoia.CtcService.CtGuaranteeReport;

namespace CYRETIX.Sequoia.CtcService
{
    [WorkerThreadPoolBehavior]
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler()]
    public partial class CtcService : ICtcService
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ICtcDataProvider m_DataProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// These client fields are not readonly because the properties below fill them on first
        /// access.
        /// </summary>
        private IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;
        private readonly IPublisherServiceClient m_PublisherServiceClient;
        private IMessageLogServiceClient m_MessageLogServiceClient;
        private IUserServiceClient m_UserServiceClient;
        private ICacheServiceClient m_CacheServiceClient;
        private INctsServiceClient m_NctsServiceClient;
        private readonly IFileSystemFactory m_FileSystemFactory;

        /// <summary>
        /// Gets the Helios gateway client from the factory on first use and reuses it for the rest
        /// of this call.
        /// </summary>
        private IHeliosGatewayServiceClient HeliosGatewayServiceClient
        {
            get
            {
                if (m_HeliosGatewayServiceClient == null)
                {
                    m_HeliosGatewayServiceClient = m_ServiceClientFactory.GetServiceClient<IHeliosGatewayServiceClient>();
                }

                return m_HeliosGatewayServiceClient;
            }
        }

        private IMessageLogServiceClient MessageLogService
        {
            // This and the following client properties use the same lazy pattern with ??, so the
            // factory is called only while the field is still null.
            get { return m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
        }

        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        private ICacheServiceClient CacheServiceClient
        {
            get { return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>()); }
        }

        private INctsServiceClient NctsServiceClient
        {
            get { return m_NctsServiceClient ?? (m_NctsServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>()); }
        }


        /// <summary>
        /// The gateway, message log, user, cache and NCTS clients are not passed in here; each
        /// comes from m_ServiceClientFactory when it is first used.
        /// </summary>
        public CtcService(IDomainEntitiesProvider domainEntitiesProvider, IPublisherServiceClient publisherServiceClient, IServiceClientFactory serviceClientFactory, ICtcDataProvider dataProvider, IXmlSerialization xmlSerialization, ISequoiaEntityLookupService lookupService,IFileSystemFactory fileSystemFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_PublisherServiceClient = publisherServiceClient;
            m_DataProvider = dataProvider;
            m_XmlSerialization = xmlSerialization;
            m_LookupService = lookupService;
            m_FileSystemFactory    = fileSystemFactory;
        }

        /// <summary>
        /// Reads the caller's credential from the WCF operation context; a null result is logged
        /// and returned, and callers then skip stamping user names.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(System.ServiceModel.OperationContext context)
        {
            var credentialFromContext = context.GetCredential(m_DomainEntitiesProvider);

            if (credentialFromContext == null)
                Logger.Debug("No Credentials found in the request headers.");

            return credentialFromContext;
        }

        /// <summary>
        /// Maps the request query to the domain and delegates to a new
        /// GenerateCtGuaranteeReportImpl built with this call's clients, passing ForceGenerate
        /// through and copying the id, status and generation time into the response.
        /// </summary>
        public GenerateCtGuarenteeReportResponse GenerateCtGuarenteeReport(GenerateCtGuarenteeReportRequest request)
        {
            var query = SequoiaQueryDtoMapper.ToDomain(request.SequoiaQuery);
            var instance = new GenerateCtGuaranteeReportImpl(HeliosGatewayServiceClient, UserServiceClient, m_DataProvider,m_FileSystemFactory, m_DomainEntitiesProvider);
            var result = instance.GenerateCtGuaranteeReport(query, request.ForceGenerate);
            return new GenerateCtGuarenteeReportResponse()
            {
                ReportId = result.ReportId,
                ReportStatusCode = result.ReportStatus,
                ReportGeneratedAt = result.ReportGeneratedAt
            };
        }
        
        public GetCtcMovementFindPageResponse GetCtcMovementFindPage(GetCtcMovementFindPageRequest request)
        {
            // The page size comes from application settings; zero, whether it is configured that
            // way or returned for an unmapped enum value, gives an empty response without calling
            // Helios.
            var pageSize = FetchPageSizeFromConfig(PagedSizeEnum.FindCtcMovement);

            if (pageSize == 0)
            {
                Logger.Error(x => x.Message("Unable to call Helios Gateway service GetNctsMovementFindPage, Pagesize not specified"));
                return new GetCtcMovementFindPageResponse();
            }

            try
            {
                // The DTO query is converted to the domain query and then to the Helios query
                // format; the request's next page token is passed straight through.
                var heliosQueryFrom = request.Query.ToDomain().ToHeliosQuery();
                var response = HeliosGatewayServiceClient.GetNctsMovementFindPage(heliosQueryFrom, request.NextPageToken, pageSize);

                // Helios returns raw JSON, and a null or empty string yields an empty response.
                if (string.IsNullOrEmpty(response))
                {
                    Logger.Debug(x => x.Message("Empty Response received from Helios Gateway service GetNctsMovementFindPage"));
                    return new GetCtcMovementFindPageResponse();
                }

                // Dates in the JSON are converted to local time during deserialization.
                var findMovementResponse = JsonConvert.DeserializeObject<FindMovementResponse>(response, new JsonSerializerSettings
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Local
                    });

                var dtoList = findMovementResponse
                    .PagedResults
                    .Select(pagedResult =>
                    {
                        // Each paged result is mapped field by field. Type comes from
                        // GetMovementTypeString. Procedure is null when IsSimplified is null,
                        // "Simplified" when it is true and "Normal" when it is false.
                        // ExternalReferences goes through its own mapper.
                        var dto = new CtcMovementFindResultDto
                            {
                                Type = GetMovementTypeString(pagedResult.IsArrival, pagedResult.IsDeparture),
                                TraderReference = pagedResult.TraderReference,
                                LocalReferenceNumber = pagedResult.LocalReferenceNumber,
                                ConsigneeName = pagedResult.ConsigneeName,
                                ConsignorName = pagedResult.ConsignorName,
                                CreatedBy = pagedResult.CreatedBy,
                                CreatedOn = pagedResult.CreatedOn,
                                CustomerName = pagedResult.CustomerName,
                                GuaranteeAmount = pagedResult.GuaranteeAmount,
                                GuaranteeCurrency = pagedResult.GuaranteeCurrency,
                                GuaranteeReferenceNumber = pagedResult.GuaranteeReference,
                                ModifiedBy = pagedResult.ModifiedBy,
                                ModifiedOn = pagedResult.ModifiedOn,
                                MovementReferenceNumber = pagedResult.MovementReferenceNumber,
                                Procedure = pagedResult.IsSimplified != null ? pagedResult.IsSimplified.Value ? "Simplified" : "Normal" : null,
                                Status = pagedResult.StatusCodeDescription,
                                StatusDateTime = pagedResult.StatusDateTimeUtc,
                                TotalGrossMass = pagedResult.TotalGrossMass,
                                TransportCountry = pagedResult.TransportCountry,
                                TransportDateTime = pagedResult.TransportDateUtc,
                                TransportIdentity = pagedResult.TransportIdentity,
                                WriteOffDateTime = pagedResult.WriteOffDateTime,
                                IntoTransitDateTime = pagedResult.IntoTransitDateTime,
                                DepartureCustomsOffice = pagedResult.DepartureCustomsOffice,
                                DestinationCustomsOffice = pagedResult.DestinationCustomsOffice,
                                ExternalReferences = ExternalReferenceToDtoMapper.ToDtoList(pagedResult.ExternalReferences)
                            };
                        return dto;
                    }
                ).ToList();

                // NextPageToken is parsed as a Guid when present and left null otherwise; a
                // non-empty token that is not a Guid makes Guid.Parse throw, and the catch logs
                // and rethrows that.
                var findPageResponse = new GetCtcMovementFindPageResponse
                    {
                        FindResults = dtoList,
                        TotalNumberOfRecords = findMovementResponse.TotalNumberOfRecords,
                        IsLastPage = findMovementResponse.IsLastPage,
                        NextPageToken = !string.IsNullOrEmpty(findMovementResponse.NextPageToken)
                            ? Guid.Parse(findMovementResponse.NextPageToken)
                            : (Guid?) null
                    };

                return findPageResponse;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking GetCtcMovementFindPage on the HeliosGatewayServiceClient. See error logs").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Both flags give "DepartureAndArrival", only arrival gives "Arrival", only departure
        /// gives "Departure", and neither gives an empty string.
        /// </summary>
        private string GetMovementTypeString(bool isArrival, bool isDeparture)
        {
            if (isArrival && isDeparture)
            {
                return "DepartureAndArrival"; 
            }
            else if(isArrival)
            {
                return "Arrival";
            }
            else if (isDeparture)
            {
                return "Departure";
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Each value selects which configured page size FetchPageSizeFromConfig returns.
        /// </summary>
        enum PagedSizeEnum
        {
            FindCtcMovement,
            GetCtcDeclarationTemplate,
            GetCtcArrivalTemplate
        }

        /// <summary>
        /// Maps each enum value to its setting; any other value returns 0, which
        /// GetCtcMovementFindPage treats as no page size configured.
        /// </summary>
        private int FetchPageSizeFromConfig(PagedSizeEnum pagedEmum)
        {
            switch (pagedEmum)
            {
                case PagedSizeEnum.FindCtcMovement:
                    return Properties.Settings.Default.FindMovementsPageSize;
                
                case PagedSizeEnum.GetCtcDeclarationTemplate:
                    return Properties.Settings.Default.GetDeclarationTemplatePageSize;

                case PagedSizeEnum.GetCtcArrivalTemplate:
                    return Properties.Settings.Default.GetArrivalTemplatePageSize;

                default:
                    return 0;
            }
        }

        public CreateNctsCtcMovementResponse CreateMovement(CreateNctsCtcMovementRequest request)
        {
            Logger.Debug(x => x.Message("About to perform domain validation on CtcMovement"));
            var domain = request.CtcMovement.ToDomain(m_DomainEntitiesProvider);
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // The movement is validated at commit level up to error level before anything is saved
            // or sent; any result aborts the call with a CtcMovementValidationFault listing the
            // messages.
            var validationErrors = domain.Validate(validationContext).ToList();

            if (validationErrors.Any())
            {
                throw new System.ServiceModel.FaultException<CtcMovementValidationFault>(new CtcMovementValidationFault()
                    {
                        ValidationErrors = validationErrors
                            .Select(x => x.ErrorMessage).ToList()
                    });
            }

            var credential = GetCredentialFromOperationContext(System.ServiceModel.OperationContext.Current);

            // With a credential, both CreatedBy and ModifiedBy are set to the user's full name;
            // without one, they keep the values from the request.
            if (credential != null)
            {
                var user = UserServiceClient.GetUserInformationById(credential.UserId);
                domain.CreatedBy = user.FullName;
                domain.ModifiedBy = user.FullName;
            }

            Logger.Debug(x => x.Message("Converting CTC domain to a data object for TraderReference [{0}]", domain.TraderReference));
            // The LRN is upper-cased with the current culture before both the local save and the
            // Helios call, so abc123 becomes ABC123; a null LRN would throw here.
            domain.LocalReferenceNumber = domain.LocalReferenceNumber.ToUpper();
            var ctcMovement = domain.ToData();

            Logger.Debug(x => x.Message("Invoking data provider to upsert movement for TraderReference [{0}]", domain.TraderReference));
            // The local upsert runs before the Helios call, and its returned id is kept. If Helios
            // then throws, the exception propagates after this upsert has already completed.
            var createdMovement = m_DataProvider.UpsertCtcMovementInformation(ctcMovement);

            Logger.Debug(x => x.Message("About to invoke HeliosGateway to create Ctc Movement"));

            var movementData = InvokeHeliosGatewayToCreateMovement(domain);

            if (movementData == null)
            {
                Logger.Error(x => x.Message("Error Invoking InvokeHeliosGatewayToCreateMovement for TraderReference [{0}]", domain.TraderReference));
                return new CreateNctsCtcMovementResponse();
            }

            // The response carries the movement returned by Helios, with its Id replaced by the id
            // from the local upsert.
            movementData.Id = createdMovement;

            return new CreateNctsCtcMovementResponse
            {
                CtcMovement = movementData.ToDto()
            };
        }
    }
}
