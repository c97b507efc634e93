namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Error;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.Error.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
    using Common.Domain.Entities.Identity;
    using Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
    using Service.Contracts.IcsDeclarationService;

    /// <summary>
    ///     Client service contract to invoking ICS declaration related actions
    ///     within the Sequoia service.
    /// </summary>
    public class IcsDeclarationServiceClient : ServiceClient<IIcsDeclarationService>,
                                               IIcsDeclarationServiceClient,
                                               IServiceClient
    {
        /// <summary>
        ///     The logger for the class that uses the more specific type for
        ///     determining the log context, so set that up here.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     Represents the provider for the domain entities.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public IcsDeclarationServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.Debug(x => x.Message(string.Format("Creating a new IcsDeclarationService using endpoint name:[{0}]", configurationEndPointName)));
        }

        public IcsDeclarationServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message(string.Format("Creating a new IcsDeclarationService using endpoint name:[{0}]", configurationEndPointName)));
        }

        public IcsDeclarationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message(string.Format("Creating a new IcsDeclarationService using endpoint name:[{0}]", configurationEndPointName)));
        }

        public IcsDeclarationServiceClient(string configurationEndPointName,
                                           ICredential credential,
                                           IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message(string.Format("Creating a new IcsDeclarationService using endpoint name:[{0}]", configurationEndPointName)));
        }

        /// <summary>
        ///     Creates a new Ics declaration and sends it to CDS.
        /// </summary>
        /// <param name="icsDeclaration">The declaration to create.</param>
        /// <param name="entityIsEntityIdentifiers">The cds declarations that are associated wit this one</param>
        public void CreateIcsDeclaration(IIcsDeclaration icsDeclaration, List<Service.Contracts.Events.Dto.EntityIdentifierDto> entityIsEntityIdentifiers)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.CreateIcsDeclaration(new CreateIcsDeclarationRequest
                {
                    IcsDeclaration = IcsDeclarationDtoMapper.ToDto(icsDeclaration),
                    AssociatedCdsDeclarationIdentifiers = entityIsEntityIdentifiers,
                });
            }
        }

        /// <summary>
        ///     Retrieves Ics declarations.
        /// </summary>
        /// <param name="sequoiaQuery">The query for limiting the result set.</param>
        /// <returns>The declaration information basd on matching the query.</returns>
        public List<IcsDeclarationInformation> GetIcsDeclarations(ISequoiaQuery sequoiaQuery)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetIcsDeclarations(new GetIcsDeclarationsRequest
                {
                    Query = SequoiaQueryDtoMapper.ToDto(sequoiaQuery)
                });

                if (response.IcsDeclarations == null)
                {
                    return new List<IcsDeclarationInformation>();
                }

                return response.IcsDeclarations.Select(x => new IcsDeclarationInformation
                {
                    IcsDeclarationId = x.IcsDeclarationId,
                    LocalReferenceNumber = x.LocalReferenceNumber,
                    MovementReferenceNumber = x.MovementReferenceNumber,
                    StatusCode = x.StatusCode,
                    StatusDateTime = x.StatusDateTime,
                    ModifiedByUserId = x.ModifiedByUserId
                }).ToList();
            }
        }

        /// <summary>
        ///     Retrieves Ics declaration specified by its local reference number.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number of the declaration to retrieve.</param>
        /// <returns>
        ///     An <see cref="IIcsDeclaration" /> instance that matches the specified local reference number
        ///     (if any).
        /// </returns>
        public IIcsDeclaration GetIcsDeclaration(string localReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsDeclaration(new GetIcsDeclarationRequest {LocalReferenceNumber = localReferenceNumber})?.IcsDeclarationDto?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        ///     Saves the Ics declaration locally.
        /// </summary>
        /// <param name="icsDeclaration">The Ics declaration that needs to be saved locally.</param>
        public SaveIcsDeclarationResult SaveIcsDeclaration(IIcsDeclaration icsDeclaration)
        {
            using (var proxy = GetDisposableProxy())
            {
                var result = proxy.Channel.SaveIcsDeclaration(new SaveIcsDeclarationRequest
                {
                    IcsDeclaration = IcsDeclarationDtoMapper.ToDto(icsDeclaration)
                });

                return new SaveIcsDeclarationResult
                {
                    IcsDeclarationEntityIdentifier = result.IcsDeclarationEntityIdentifier.ToDomain(m_DomainEntitiesProvider),
                    CreatedBy = result.CreatedBy,
                    CreatedOn = result.CreatedOn,
                    ModifiedBy = result.ModifiedBy,
                    ModifiedOn = result.ModifiedOn
                };
            }
        }

        /// <summary>
        ///     Retrieves a page of results for a query.
        /// </summary>
        /// <param name="query">The query we're getting back a find page for.</param>
        /// <param name="nextPageToken">
        ///     The token identifying the next page to return. If omitted, the first page will be
        ///     returned.
        /// </param>
        /// <returns>The first page of declaration matching the specified query.</returns>
        public FindIcsDeclarationPage GetFindIcsDeclarationPage(ISequoiaQuery query, Guid? nextPageToken)
        {
            var pageResult = new FindIcsDeclarationPage();

            GetIcsFindPageResponse findPageServiceResponse;
            using (var proxy = GetDisposableProxy())
            {
                findPageServiceResponse = proxy.Channel.GetIcsFindPage(new GetIcsFindPageRequest
                {
                    Query = SequoiaQueryDtoMapper.ToDto(query),
                    NextPageToken = nextPageToken
                });
            }

            if (findPageServiceResponse.FindResults != null)
            {
                foreach (var findResultDto in findPageServiceResponse.FindResults)
                {
                    var result = new FindIcsDeclarationPageResult
                    {
                        IcsDeclarationId = findResultDto.IcsDeclarationId,
                        LocalReferenceNumber = findResultDto.LocalReferenceNumber,
                        MovementReferenceNumber = findResultDto.MovementReferenceNumber,
                        ReferenceUcr = findResultDto.ReferenceUcr,
                        Status = findResultDto.Status,
                        StatusDate = findResultDto.StatusDate,
                        CreatedBy = findResultDto.CreatedBy,
                        CreatedOn = findResultDto.CreatedOn,
                        ModifiedBy = findResultDto.ModifiedBy,
                        ModifiedOn = findResultDto.ModifiedOn
                    };

                    pageResult.Results.Add(result);
                }
            }

            pageResult.NextPageToken = findPageServiceResponse.NextPageToken;
            pageResult.IsLastPage = findPageServiceResponse.IsLastPage;
            pageResult.TotalNumberOfRecords = findPageServiceResponse.TotalNumberOfRecords;
            return pageResult;
        }

        /// <summary>
        ///     Updates Ics declaration.
        /// </summary>
        /// <param name="localReferenceNumber">The reference number of the Ics declaration to be updated.</param>
        /// <param name="movementReferenceNumber">The new MRN.</param>
        /// <param name="statusCode">The new status.</param>
        /// <param name="statusDateTime">The new status time.</param>
        public void UpdateIcsDeclarationLocally(string localReferenceNumber,
                                                string movementReferenceNumber,
                                                int statusCode,
                                                DateTime? statusDateTime)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateLocalIcsDeclaration(new UpdateLocalIcsDeclarationRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    MovementReferenceNumber = movementReferenceNumber,
                    StatusCode = statusCode,
                    StatusDateTime = statusDateTime
                });
            }
        }

        /// <summary>
        ///     Gets Ics declaration errors.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number of the declaration.</param>
        /// <param name="messageId">The message id of the rejection message to get the errors for.</param>
        public IList<IIcsDeclarationError> GetIcsDeclarationErrors(string localReferenceNumber, Guid messageId)
        {
            using (var proxy = GetDisposableProxy())
            {
                var errors = proxy.Channel.GetIcsDeclarationErrors(new GetIcsDeclarationErrorRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    MessageId = messageId
                });

                return errors.Errors.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        ///     Saves additional information in the service.
        /// </summary>
        /// <param name="additionalInformationQuery">The additionalInformationQuery that needs to be saved.</param>
        public void SaveAdditionalInformationQuery(IIcsAdditionalInformationQuery additionalInformationQuery)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.SaveAdditionalInformationQuery(new SaveAdditionalInformationQueryRequest
                {
                    AdditionalInformationQuery = IcsAdditionalInformationQueryDtoMapper.ToDto(additionalInformationQuery)
                });
            }
        }

        /// <summary>
        ///     Retrieves Ics additional information specified by its id.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number of the additional information to retrieve.</param>
        /// <param name="requestDetailMessageId">This message will have triggered the rejection</param>
        public IIcsAdditionalInformationQuery GetAdditionalInformationQuery(string localReferenceNumber, Guid requestDetailMessageId)
        {
            using (var proxy = GetDisposableProxy())
            {
                var serviceResponse = proxy.Channel.GetAdditionalInformationQuery(
                    new GetAdditionalInformationQueryRequest
                    {
                        RequestDetailMessageId = requestDetailMessageId,
                        LocalReferenceNumber = localReferenceNumber
                    });

                return serviceResponse.AdditionalInformationQuery.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        ///     Retrieves the notification of the ICS declaration for the specified message.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number of the declaration.</param>
        /// <param name="messageId">The message id of the notification.</param>
        public IIcsDeclarationNotification GetIcsDeclarationNotification(string localReferenceNumber, Guid messageId)
        {
            using (var proxy = GetDisposableProxy())
            {
                var serviceResponse = proxy.Channel.GetIcsDeclarationNotification(
                    new GetIcsDeclarationNotificationRequest
                    {
                        LocalReferenceNumber = localReferenceNumber,
                        MessageId = messageId
                    });

                return serviceResponse.IcsDeclarationNotification?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Get a raw ICS message
        /// </summary>
        public string GetRawIcsMessage(string localReferenceNumber, Guid heliosMessageId)
        {
            using (var proxy = GetDisposableProxy())
            {
                var serviceResponse = proxy.Channel.GetRawIcsMessage(new GetRawIcsMessageRequest
                    {
                        MessageId = heliosMessageId,
                        LocalReferenceNumber = localReferenceNumber
                    });
                return serviceResponse?.XmlMessage;
            }
        }

        /// <summary>
        ///     Delete the ICS declaration and all its glacial message locally.
        /// </summary>
        public void DeleteIcsDeclaration(string localReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeleteIcsDeclaration(new DeleteIcsDeclarationRequest {LocalReferenceNumber = localReferenceNumber});
            }
        }



        /// <summary>
        ///     Amends the Ics declaration and sends it to CDS.
        /// </summary>
        /// <param name="icsDeclaration">The declaration to amend.</param>
        public AmendIcsDeclarationResult AmendIcsDeclaration(IIcsDeclaration icsDeclaration)
        {
            using (var proxy = GetDisposableProxy())
            {
                var result =  proxy.Channel.AmendIcsDeclaration(new AmendIcsDeclarationRequest
                {
                    IcsDeclaration = IcsDeclarationDtoMapper.ToDto(icsDeclaration)
                });

                return new AmendIcsDeclarationResult
                {
                    IcsDeclarationIdentifier = result.IcsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider),
                    CreatedBy = result.CreatedBy,
                    CreatedOn = result.CreatedOn,
                    ModifiedBy = result.ModifiedBy,
                    ModifiedOn = result.ModifiedOn
                };
            }
        }

        /// <summary>
        ///     Retrieves the IcsDeclaration with related entities specified by its LRN.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number of the declaration to retrieve.</param>
        /// <returns>An <see cref="IIcsDeclaration" /> instance that matches the specified LRN.</returns>
        public IIcsDeclaration GetLocallyStoredIcsDeclaration(string localReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var result = proxy.Channel.GetLocallyStoredIcsDeclaration(
                    new GetLocallyStoredIcsDeclarationRequest {LocalReferenceNumber = localReferenceNumber});

                return result?.IcsDeclarationDto?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        public IIcsDeclaration GetLocallyStoredIcsDeclarationByMrn(string movementReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var result = proxy.Channel.GetLocallyStoredIcsDeclarationByMrn(
                    new GetLocallyStoredIcsDeclarationByMrnRequest {MovementReferenceNumber = movementReferenceNumber});

                return result?.IcsDeclarationDto?.ToDomain(m_DomainEntitiesProvider);
            }
        }


        public void CreateIcsDeclarationTemplate(IIcsDeclarationTemplate template)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.CreateIcsDeclarationTemplate(new CreateIcsDeclarationTemplateRequest
                {
                    IcsDeclarationTemplate = template.ToDto()
                });
            }
        }

        public FindIcsDeclarationTemplatePage GetIcsTemplateFindPage(ISequoiaQuery sequoiaQuery, Guid? nextPageToken)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetIcsDeclarationTemplateFindPage(
                    new GetIcsDeclarationTemplateFindPageRequest
                    {
                        SequoiaQuery = SequoiaQueryDtoMapper.ToDto(sequoiaQuery),
                        NextPageToken = nextPageToken
                    });

                if (response?.FindResults == null)
                {
                    return new FindIcsDeclarationTemplatePage();
                }

                return new FindIcsDeclarationTemplatePage
                {
                    IsLastPage = response.IsLastPage,
                    NextPageToken = response.NextPageToken,
                    TotalNumberOfRecords = response.TotalNumberOfRecords,
                    Results = response.FindResults.Select(x => new FindIcsDeclarationTemplatePageResult
                    {
                        Name = x.Name,
                        Description =  x.Description,
                        CreatedBy = x.CreatedBy,
                        CreatedOn =  x.CreatedOn
                    }).ToList()
                };
            }
        }

        public void UpdateIcsDeclarationTemplate(IIcsDeclarationTemplate template)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateIcsDeclarationTemplate(new UpdateIcsDeclarationTemplateRequest
                {
                    IcsDeclarationTemplate = template.ToDto()
                });
            }
        }

        public IIcsDeclarationTemplate GetIcsDeclarationTemplate(string templateName)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetIcsDeclarationTemplate(new GetIcsDeclarationTemplateRequest
                {
                    TemplateName = templateName
                });
                
                return response?.IcsDeclarationTemplate?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        public void DeleteIcsDeclarationTemplate(string templateName)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeleteIcsDeclarationTemplate(new DeleteIcsDeclarationTemplateRequest
                {
                    TemplateName = templateName
                });
            }
        }

        public void GenerateIcsDeclarationReport(string localReferenceNumber, bool suppressPrint)
        {
            using (var proxy = this.GetDisposableProxy())
            {
                proxy.Channel.GenerateIcsDeclarationReport(new GenerateIcsDeclarationReportRequest
                {
                    LocalReferenceNumber = localReferenceNumber, 
                    SuppressPrint = suppressPrint
                });
            }
        }
    }
}
