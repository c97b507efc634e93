/*
 * Exposes a per-call WCF service for user data: profile and role lookups, saved search criteria,
 * per-user settings, organisation and site details, declaration badges, and toast notifications.
 * Most operations follow the same path: read from the user-information data provider, turn rows
 * into domain entities through the domain-entities provider, map those to DTOs, and wrap them in a
 * response. Search-criteria operations take the caller's user id from the credential in the
 * current WCF operation context rather than from the request. Toast notifications are written to
 * the data provider first and then, if not expired, serialized to XML and published through a
 * publisher client that is created lazily.
 */
namespace CYRETIX.Sequoia.UserService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.PostSharp.Exceptions.Faults;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Exceptions;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Common.Extensions;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.UserService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.UserService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using CYRETIX.Sequoia.UserService.ExpireToastNotificationImplementation;
    using CYRETIX.Sequoia.UserService.Model;

    using Omu.ValueInjecter;

    using EntityIdentifierDtoMapper = CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper;

    /// <summary>
    /// InstanceContextMode.PerCall gives each incoming call its own instance, with its own injected
    /// dependencies and its own lazily created publisher client, so no instance field carries state
    /// from one request to the next.
    /// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class UserService : IUserService
    {
        /// <summary>
        /// Logger is static, so every per-call instance shares it; it is named after the declaring
        /// type, which reflection resolves once when the type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The constructor stores these readonly dependencies as given, without null checks, so a
        /// missing one only shows up when a method that uses it runs.
        /// </summary>
        private readonly IUserInformationDataProvider m_UserInformationDataProvider;
        /// <summary>
        /// Used both to build domain entities during data-to-domain mapping and to resolve the
        /// caller's credential from the operation context.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IExpireToastNotificationProcessor m_ExpireToastNotificationProcessor;
        /// <summary>
        /// Not readonly because PublisherService assigns it on first use.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;

        /// <summary>
        /// Returns the same object as m_UserInformationDataProvider; some methods use this property
        /// and others the field, with identical effect.
        /// </summary>
        protected IUserInformationDataProvider DataProvider
        {
            get
            {
                return m_UserInformationDataProvider;
            }
        }

        private IPublisherServiceClient PublisherService
        {
            get
            {
                // The null-coalescing assignment creates the client only on the first publish
                // within a call; because instances are per call, each call that publishes builds a
                // new client.
                return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());
            }
        }

        public UserService(IUserInformationDataProvider userInformationDataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization, IExpireToastNotificationProcessor expireToastNotificationProcessor)
        {
            m_UserInformationDataProvider = userInformationDataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
            m_ExpireToastNotificationProcessor = expireToastNotificationProcessor;
        }

        /// <summary>
        /// When the data provider finds nothing for the user id, this returns an empty response
        /// with QuanebexUserInformation left unset rather than a fault, so callers must treat a
        /// null DTO as "not found".
        /// </summary>
        public GetQuanebexUserInformationResponse GetQuanebexUserInformation(GetQuanebexUserInformationRequest request)
        {
            Logger.Debug("Getting quanebex specific user information");

            var userInformation = DataProvider.GetQuanebexUserInformation(request.UserId);

            if (userInformation == null)
            {
                Logger.Debug(x => x.Message("Cannot able to find quanebex user information for userId {0}", request.UserId));
                return new GetQuanebexUserInformationResponse();
            }

            Logger.Debug("Convert the result to dto");

            var quanebexUserInfoDto = QuanebexUserInformationDtoMapper.ToDto(userInformation);

            return new GetQuanebexUserInformationResponse
                       {
                           QuanebexUserInformation = quanebexUserInfoDto
                       };
        }

        /// <summary>
        /// Criteria are scoped to the caller: the user id comes from the operation-context
        /// credential and only the query definition key comes from the request. A null or empty
        /// result gives a response with SearchCriteriaList unset.
        /// </summary>
        public GetSearchCriteriaResponse GetSearchCriteria(GetSearchCriteriaRequest request)
        {
            Logger.Debug("Getting Search Criteria");

            var userCredential = GetCredentialFromOperationContext(OperationContext.Current);

            var result = DataProvider.GetSearchCriteriaList(request.QueryDefinitionKey, userCredential.UserId);

            if (result == null || result.Count == 0)
            {
                Logger.Debug(x =>
                    x.Message("Unable to find search criteria for userId {0} and query definition key {1}",
                    userCredential.UserId,
                    request.QueryDefinitionKey));

                return new GetSearchCriteriaResponse();
            }

            Logger.Debug("Convert the result to dto");

            // Select is deferred; the ToList call in the response initializer runs each mapping
            // exactly once.
            var searchCriteriaDto = result.Select(sc => SearchCriteriaDtoMapper.ToDto(sc));

            return new GetSearchCriteriaResponse
            {
                SearchCriteriaList = searchCriteriaDto.ToList()
            };
        }

        /// <summary>
        /// Saves by name. A same-named criterion (invariant culture, case-insensitive) is
        /// overwritten by passing its id to the provider, and Guid.Empty is passed when none
        /// matches. For example, an existing "Open Jobs" and a request name of "open jobs" make
        /// that item's id the target.
        /// </summary>
        public SaveSearchCriteriaResponse SaveSearchCriteria(SaveSearchCriteriaRequest request)
        {
            Logger.Debug("Getting Search Criteria");

            var userCredential = GetCredentialFromOperationContext(OperationContext.Current);

            var result = DataProvider.GetSearchCriteriaList(request.QueryDefinitionKey, userCredential.UserId);

            // A null list ends the call without saving anything, while an empty list carries on
            // and saves a new criterion with Guid.Empty.
            if (result == null)
            {
                return new SaveSearchCriteriaResponse();
            }

            var searchCriteriaToDelete = result.Where(x => x.Name.Equals(request.CriteriaName, StringComparison.InvariantCultureIgnoreCase)).ToList();

            // Two or more same-named criteria make the target ambiguous, so the save is abandoned
            // and an empty response is returned rather than a fault.
            if (searchCriteriaToDelete.Count > 1)
            {
                Logger.Debug(x => x.Message(string.Format("Duplicate saved search found with name [{0}]", request.CriteriaName)));
                return new SaveSearchCriteriaResponse();
            }

            var searchCriteriaId = searchCriteriaToDelete.Count == 0 ? Guid.Empty : searchCriteriaToDelete[0].Id;

            // The list now holds zero or one item. A single match not marked as user criteria is
            // system generated, so the request is rejected with a typed fault whose reason names
            // the criterion. This check runs before any write.
            if (searchCriteriaToDelete.Any(x => !x.IsUserCriteria))
            {
                throw new
                        FaultException<SearchCriteriaValidationFault>
                        (new SearchCriteriaValidationFault(), new FaultReason(string.Format("Search Criteria with Name [{0}] is a system generated and cannot be edited", request.CriteriaName)));
            }

            // The request's query DTO is mapped to a domain query and passed to the provider with
            // the resolved id and the caller's user id.
            var algoliaQuery = request.Criteria.SearchCriteriaQuery;

            DataProvider.SaveSearchCriteria(
                request.QueryDefinitionKey,
                request.CriteriaName,
                userCredential.UserId,
                SequoiaQueryDtoMapper.ToDomain(algoliaQuery),
                searchCriteriaId);

            return new SaveSearchCriteriaResponse();
        }

        /// <summary>
        /// Copies five fields from the provider row into the DTO, then appends one role DTO per
        /// role row for that user. When no user is found, UserInformation stays unset. Roles are
        /// added straight into RoleInformation, so this needs the DTO to provide that collection
        /// already created.
        /// </summary>
        public GetUserInformationByIdResponse GetUserInformationById(GetUserInformationByIdRequest request)
        {
            var response = new GetUserInformationByIdResponse();

            var result = DataProvider.GetUserInformationById(request.UserId);

            if (result != null)
            {
                response.UserInformation = new UserInformationDto
                {
                    SiteName = result.SiteName,
                    FullName = result.FullName,
                    UserName = result.UserName,
                    SiteId = result.SiteId,
                    UserId = result.UserId
                };

                var roleData = DataProvider.GetRoleDataByUserId(result.UserId);

                foreach (var userRoleData in roleData)
                {
                    var roleInformation = new UserRoleInformationDto();

                    // ValueInjecter's InjectFrom copies properties whose names and types match
                    // from the role row onto the DTO; properties with no counterpart keep their
                    // defaults.
                    roleInformation.InjectFrom(userRoleData);

                    response.UserInformation.RoleInformation.Add(roleInformation);
                }
            }

            return response;
        }

        /// <summary>
        /// This method catches every exception, logs it at error level and returns an empty list,
        /// so a data failure looks the same to the caller as having no users. Both the no-data and
        /// failure paths give a non-null, empty UserDetails.
        /// </summary>
        public GetAllUsersResponse GetAllUsers(GetAllUsersRequest request)
        {
            try
            {
                Logger.Debug(x => x.Message("Received a request to GetAllUsers. Calling Data provider to GetAllUsers"));
                var users = m_UserInformationDataProvider.GetAllUsers();

                if (users != null && users.Any())
                {
                    var userDetailDtos = new List<UserInformationDto>();

                    foreach (var userInformationData in users)
                    {
                        var userDetailDto = new UserInformationDto();

                        // Copies by matching property name and type from the data row, so any DTO
                        // property the row lacks stays at its default.
                        userDetailDto.InjectFrom(userInformationData);
                        userDetailDtos.Add(userDetailDto);
                    }

                    Logger.Debug(x => x.Message("Returning {0} users", userDetailDtos.Count));

                    return new GetAllUsersResponse
                               {
                                   UserDetails = userDetailDtos
                               };
                }

                Logger.Debug(x => x.Message("Data provider didn't return any users"));

                return new GetAllUsersResponse
                           {
                               UserDetails = new List<UserInformationDto>()
                           };
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to GetAllUsers").Exception(ex));

                return new GetAllUsersResponse { UserDetails = new List<UserInformationDto>() };
            }
        }

        /// <summary>
        /// Same shape as GetUserInformationById but looks the user up by user name. Only SiteName,
        /// UserName, SiteId and UserId are copied here, and roles are fetched using the found
        /// user's id.
        /// </summary>
        public GetUserInformationByNameResponse GetUserInformationByName(GetUserInformationByNameRequest request)
        {
            var response = new GetUserInformationByNameResponse();

            var result = DataProvider.GetUserInformationByUserName(request.UserName);

            if (result != null)
            {
                response.UserInformation = new UserInformationDto
                {
                    SiteName = result.SiteName,
                    UserName = result.UserName,
                    SiteId = result.SiteId,
                    UserId = result.UserId
                };
                var roleData = DataProvider.GetRoleDataByUserId(result.UserId);

                foreach (var userRoleData in roleData)
                {
                    var roleInformation = new UserRoleInformationDto();

                    roleInformation.InjectFrom(userRoleData);

                    response.UserInformation.RoleInformation.Add(roleInformation);
                }
            }

            return response;
        }

        /// <summary>
        /// Resolves the caller's credential from the operation context, passing the entities
        /// provider to the GetCredential extension. A null result is only logged and then returned.
        /// Callers read UserId from it directly, so they need a credential to be present.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }

            return credential;
        }

        /// <summary>
        /// Rejects an empty-guid user id or a null or empty key with InvalidOperationException
        /// before any data access. Otherwise the stored value is returned exactly as the provider
        /// gives it.
        /// </summary>
        public GetUserValueResponse GetUserValue(GetUserValueRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get settings for user [{0}] key [{1}]", request.UserId, request.Key));
            var result = new GetUserValueResponse();
            if (Guid.Empty == request.UserId || String.IsNullOrEmpty(request.Key))
            {
                throw new InvalidOperationException(
                    Properties.Resources.SettingsUserIdKeyMandatory);
            }

            result.Value = DataProvider.GetUserValue(request.UserId, request.Key);

            return result;
        }

        /// <summary>
        /// Unlike GetUserValue, this also requires a non-empty value, so clearing a setting by
        /// storing an empty string is rejected here.
        /// </summary>
        public void SetUserValue(SetUserValueRequest request)
        {
            Logger.Debug(x => x.Message("Received request to set settings for user [{0}] key [{1}]", request.UserId, request.Key));
            if (Guid.Empty == request.UserId || String.IsNullOrEmpty(request.Key) || String.IsNullOrEmpty(request.Value))
            {
                throw new InvalidOperationException(
                    Properties.Resources.SettingsUserIdKeyValueMandatory);
            }

            DataProvider.SetUserValue(request.UserId, request.Key, request.Value);
        }

        /// <summary>
        /// Only the user id is checked. What the reset covers is left entirely to the data
        /// provider.
        /// </summary>
        public ResetUserEnvironmentSettingsResponse ResetUserEnvironmentSettings(ResetUserEnvironmentSettingsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to reset settings for user [{0}]", request.UserId));
            if (Guid.Empty == request.UserId)
            {
                throw new InvalidOperationException(
                    Properties.Resources.SettingsUserIdMandatory);
            }

            DataProvider.ResetUserEnvironmentSettings(request.UserId);

            return new ResetUserEnvironmentSettingsResponse();
        }

        /// <summary>
        /// The request is not used. A domain organisation is created through the entities provider
        /// with the row's OrganisationId, then its name and Eori are copied from the row before DTO
        /// mapping.
        /// </summary>
        public GetOrganisationResponse GetOrganisation(GetOrganisationRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get Organisation. Calling Data provider"));

            var organisationData = m_UserInformationDataProvider.GetOrganisation();

            Logger.Debug(x => x.Message("Returning mapped Organisation"));

            var organisationEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IOrganisation>(organisationData.OrganisationId);
            organisationEntity.OrganisationName = organisationData.OrganisationName;
            organisationEntity.Eori = organisationData.Eori;

            return new GetOrganisationResponse { Organisation = OrganisationDtoMapper.ToDto(organisationEntity) };
        }

        public GetEnterpriseSiteResponse GetEnterpriseSite(GetEnterpriseSiteRequest request)
        {
            var siteId = request.SiteIdentifier.EntityId;

            Logger.Debug(x => x.Message(string.Format("Received a request to retrieve site information for SiteID:[{0}]", siteId)));

            var enterpriseSiteData = m_UserInformationDataProvider.GetEnterpriseSite(siteId);

            Logger.Debug(x => x.Message(string.Format("Retrieved information for site: [{0}]. Returning Site Information", enterpriseSiteData.SiteName)));

            var enterpriseSite = enterpriseSiteData.ToDomain(m_DomainEntitiesProvider, m_LookupService);

            return new GetEnterpriseSiteResponse { EnterpriseSite = EnterpriseSiteDtoMapper.ToDto(enterpriseSite) };
        }

        /// <summary>
        /// The identifier DTO is mapped to a domain identifier, whose Id drives the query. The
        /// result goes row to domain to DTO, using the fully qualified UserService mapper.
        /// </summary>
        public GetJobCostingRoleInformationResponse GetJobCostingRoleInformation(GetJobCostingRoleInformationRequest request)
        {
            // EntityIdentifierDtoMapper resolves to the Events mappers class through the using
            // alias at the top, not to the one in CommonDto.Mappers.
            var userIdentifier = EntityIdentifierDtoMapper.ToDomain(request.UserIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Received a request to retrieve job costing role information for user ID:[{0}]", userIdentifier.Id)));

            var roleInformationData = m_UserInformationDataProvider.GetJobCostingRoleInformation(userIdentifier.Id);

            Logger.Debug(x => x.Message(string.Format("Retrieved job costing role  information for role: [{0}]. Returning role Information", roleInformationData.RoleName)));

            var roleInformation = roleInformationData.ToDomain(m_DomainEntitiesProvider);

            var jobCostingRoleInformation = Service.Contracts.UserService.Mappers.JobCostingRoleInformationMappers.ToDto(roleInformation);

            return new GetJobCostingRoleInformationResponse
                       {
                           JobCostingRoleInformation = jobCostingRoleInformation
                       };
        }

        /// <summary>
        /// A caller can delete only their own criteria. A criterion with no UserId is a default one
        /// and raises the first declared fault; this check comes before the credential is read. One
        /// owned by another user raises the second. The ThrowsFault attributes declare these two
        /// faults.
        /// </summary>
        [ThrowsFault(typeof(CannotDeleteDefaultSearchCriteriaFault))]
        [ThrowsFault(typeof(CannotDeleteOtherUserSearchCriteriaFault))]
        public DeleteSearchCriteriaResponse DeleteSearchCriteria(DeleteSearchCriteriaRequest request)
        {
            var searchCriteriaToDelete = EntityIdentifierDtoMapper.ToDomain(request.SearchCriteriaToDelete, m_DomainEntitiesProvider);

            var searchCriteria = m_UserInformationDataProvider.GetSearchCriteriaById(searchCriteriaToDelete.Id);

            if (searchCriteria.UserId == null)
            {
                throw new FaultException<CannotDeleteDefaultSearchCriteriaFault>(new CannotDeleteDefaultSearchCriteriaFault());
            }
            var user = GetCredentialFromOperationContext(OperationContext.Current);
            // UserId is nullable, but the null case has already been handled above, so this
            // compares two real ids.
            if (searchCriteria.UserId != user.UserId)
            {
                throw new FaultException<CannotDeleteOtherUserSearchCriteriaFault>(new CannotDeleteOtherUserSearchCriteriaFault());
            }

            m_UserInformationDataProvider.DeleteSearchCriteria(searchCriteriaToDelete.Id);

            return new DeleteSearchCriteriaResponse();
        }

        /// <summary>
        /// A null provider result gives a response with ImportBadges unset. Otherwise each row is
        /// mapped to a domain badge and then to a DTO, and IncludeCdsDirectBadges is passed through
        /// unchanged.
        /// </summary>
        public GetAllImportDeclarationBadgesForUserResponse GetAllImportDeclarationBadgesForUser(GetAllImportDeclarationBadgesForUserRequest request)
        {
            Logger.Debug("Received a request to get all import declaration badges for requested user, calling DataProvider to get GetIataOtherChargeCodesSummary");

            var badgeData = m_UserInformationDataProvider.GetAllImportDeclarationBadgesForUser(request.UserIdentifier.EntityId, request.IncludeCdsDirectBadges);

            if (badgeData == null)
            {
                Logger.Debug("No import declaration badges returned from data provider");

                return new GetAllImportDeclarationBadgesForUserResponse();
            }

            var badges = badgeData.Select(data => data.ToDomain(m_DomainEntitiesProvider)).ToList();

            return new GetAllImportDeclarationBadgesForUserResponse
                       {
                           ImportBadges = badges.Select(domain => domain.ToDto()).ToList()
                       };
        }

        /// <summary>
        /// Mirrors the import badge lookup for export badges, with the same null handling, leaving
        /// ExportBadges unset when the provider returns null.
        /// </summary>
        public GetAllExportDeclarationBadgesForUserResponse GetAllExportDeclarationBadgesForUser(GetAllExportDeclarationBadgesForUserRequest request)
        {
            Logger.Debug("Received a request to get all import declaration badges for requested user, calling DataProvider to get GetIataOtherChargeCodesSummary");

            var badgeData = m_UserInformationDataProvider.GetAllExportDeclarationBadgesForUser(request.UserIdentifier.EntityId, request.IncludeCdsDirectBadges);

            if (badgeData == null)
            {
                Logger.Debug("No export declaration badges returned from data provider");

                return new GetAllExportDeclarationBadgesForUserResponse();
            }

            var badges = badgeData.Select(data => data.ToDomain(m_DomainEntitiesProvider)).ToList();

            return new GetAllExportDeclarationBadgesForUserResponse
                       {
                           ExportBadges = badges.Select(domain => domain.ToDto()).ToList()
                       };
        }

        /// <summary>
        /// Returns the timeout exactly as the provider supplies it; nothing here interprets or
        /// bounds the value.
        /// </summary>
        [ThrowsFault(typeof(CannotResolveEnumToolTipException))]
        [ThrowsFault(typeof(CannotResolveProviderException))]
        public GetSessionTimeoutResponse GetSessionTimeout(GetSessionTimeoutRequest request)
        {
            Logger.Debug(x => x.Message("Querying data provider to GetSessionTimeout"));

            var result = DataProvider.GetSessionTimeout();

            Logger.Debug(x => x.Message(string.Format("Return value from the database was [{0}]", result)));

            return new GetSessionTimeoutResponse { Timeout = result };
        }

        /// <summary>
        /// Resolves a badge by code, then by location. Exactly one match for the code is returned
        /// whatever its location. Otherwise the first match whose BadgeLocation equals the
        /// request's is used. For example, matches at locations A and B with a requested location
        /// of B return the B badge. Zero or unmatched results return an empty response, logged as a
        /// warning.
        /// </summary>
        [ThrowsFault(typeof(CannotResolveEnumToolTipException))]
        [ThrowsFault(typeof(CannotResolveProviderException))]
        public GetBadgeByNaturalKeyResponse GetBadgeByNaturalKey(GetBadgeByNaturalKeyRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get badges by role, where code [{0}]", request.Code));

            var matchingBadges = DataProvider.GetBadgesByRole(request.Code);

            // This branch ignores request.Location entirely, so a sole match is returned even when
            // its location differs.
            if (matchingBadges.Count == 1)
            {
                var singleMatch = matchingBadges.First();

                Logger.Debug(x => x.Message("Found exact match for code [{0}]", singleMatch.BadgeCode));

                var badge = singleMatch.ToDomain(m_DomainEntitiesProvider);
                return new GetBadgeByNaturalKeyResponse { Badge = badge.ToDto() };
            }

            Logger.Debug(x => x.Message("Found multiple matches for code [{0}]", request.Code));

            Logger.Debug(x => x.Message("Looking for matching location {0} for code [{1}]", request.Code, request.Location));
            // FirstOrDefault takes the first in provider order when several matches share the
            // requested location. When the code had no matches, this finds nothing and falls
            // through to the empty response.
            var singleMatch2 = matchingBadges.FirstOrDefault(x => x.BadgeLocation == request.Location);
            if (singleMatch2 != null)
            {
                Logger.Debug(x => x.Message("Found single match for code [{0}] and location [{1}]", singleMatch2.BadgeCode, singleMatch2.BadgeLocation));
                var badge2 = singleMatch2.ToDomain(m_DomainEntitiesProvider);
                return new GetBadgeByNaturalKeyResponse { Badge = badge2.ToDto() };
            }
            Logger.Warn(x => x.Message("No badge found with code [{0}] and location [{1}]",  request.Code, request.Location));
            return new GetBadgeByNaturalKeyResponse();
        }

        /// <summary>
        /// Stores a toast notification keyed by ConversationId, then publishes it. An existing
        /// record with the same ConversationId is updated by copying its ToastNotificationId onto
        /// the new data; otherwise a new record is created. Both paths receive the recipient list.
        /// </summary>
        public ProcessNotificationResponse ProcessNotification(ProcessNotificationRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to process notification [{0}]", request.Notification.ConversationId));
            //Toast Notification
            var toastNotification = request.Notification.ToDomain(m_DomainEntitiesProvider);
            // The recipients are flattened to entity ids once and reused for both the stored
            // record and the published event.
            var userList = request.UsersToNotify.Select(userid => userid.EntityId).ToList();

            //Update DB
            var toastNotificationData = toastNotification.ToData();
            var existingToastNotificationData = m_UserInformationDataProvider.GetToastNotification(toastNotification.ConversationId);
            // Set after mapping, so the stored timestamp is always the processing time in UTC,
            // whatever the notification carried.
            toastNotificationData.TimeStamp = DateTime.UtcNow;
            if (existingToastNotificationData == null)
            {
                m_UserInformationDataProvider.CreateToastNotification(toastNotificationData, userList);
            }
            else
            {
                toastNotificationData.ToastNotificationId = existingToastNotificationData.ToastNotificationId;
                m_UserInformationDataProvider.UpdateToastNotification(toastNotificationData, userList);
            }

            //Publish Event if not expired
            if (!toastNotification.ExpiryDate.HasValue || toastNotification.ExpiryDate.Value > DateTime.Now)
            {
                // Publishing happens only when there is no expiry date or the expiry is still
                // ahead of DateTime.Now. An already expired notification is still written to the
                // store but is not published.
                PublishToastNotificationEvent(toastNotification, userList);
            };
            return new ProcessNotificationResponse();
        }

        /// <summary>
        /// A null provider result gives a response with ToastNotificationsList unset. Otherwise
        /// each row goes to a domain notification and then to a DTO.
        /// </summary>
        public GetNotificationsResponse GetNotifications(GetNotificationsRequest request)
        {
            Logger.Debug("Received a request to get all toast notifications for requested user, calling DataProvider to get GetUserNotifications");

            var getNotificationData = m_UserInformationDataProvider.GetUserNotifications(request.UserIdentifier.EntityId);

            if (getNotificationData != null)
            {
                var toastNotifications = getNotificationData.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();

                return new GetNotificationsResponse()
                           {
                               ToastNotificationsList = toastNotifications.Select(domain => domain.ToDto()).ToList()
                           };
            }

            Logger.Debug("No toast notifications returned from data provider");

            return new GetNotificationsResponse();
        }

        /// <summary>
        /// Expiry is handed entirely to the injected processor by conversation id; this method only
        /// logs and returns an empty response.
        /// </summary>
        public ExpireNotificationResponse ExpireNotification(ExpireNotificationRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to expire toast notifications for requested conversationId: [{0}]", request.ConversationId));
            m_ExpireToastNotificationProcessor.ExpireToastNotification(request.ConversationId);
            return new ExpireNotificationResponse();
        }

        /// <summary>
        /// Makes one provider delete call per listed user for the same conversation id, so an empty
        /// list only logs. Nothing here wraps the calls in a transaction, so an exception stops the
        /// loop with earlier users' deletions already made.
        /// </summary>
        public DismissNotificationResponse DismissNotification(DismissNotificationRequest request)
        {
            Logger.Debug(string.Format("Received a request to delete user notifications for {0} users", request.UserIdentifierList.Count));
            foreach (var userId in request.UserIdentifierList)
            {
                Logger.Debug(
    string.Format(
            "Received a request to delete user notifications for user: {0} and ConversationId {1} , calling DataProvider to get DeleteUserNotification",
            userId.EntityId,request.ConversationId));
    m_UserInformationDataProvider.DeleteUserNotification(userId.EntityId,request.ConversationId);
            }
                return new DismissNotificationResponse();
        }

        /// <summary>
        /// Copies the notification's display fields and the recipient ids into the event payload.
        /// IconType is cast from its enum to int for the payload. The payload is serialized to XML
        /// and published under the event name ToastNotificationUpdateEvent.
        /// </summary>
        private void PublishToastNotificationEvent(IToastNotification toastNotification,List<Guid> userList )
        {
            var event1 = new ToastNotificationUpdateEventPayload()
            {
                ConversationId = toastNotification.ConversationId, Title = toastNotification.Title,
                Message = toastNotification.Message, ProcessUri = toastNotification.ProcessUri,
                IconType = (int) toastNotification.IconType, NotDismissable = toastNotification.NotDismissable,
                ShouldPopup = toastNotification.ShouldPopup, HighImportance = toastNotification.HighImportance,
                ShouldExpandToastRack = toastNotification.ShouldExpandToastRack, UsersToNotify = userList
            };


            var serializedPayload = m_XmlSerialization.SerializeObjectToXml(event1);

            Logger.Debug(
                x =>
                x.Message("Publishing ToastNotificationUpdateEvent for ConversationID: [{0}]",
                          toastNotification.ConversationId));

            PublishMessage(serializedPayload, "ToastNotificationUpdateEvent");
        }

        /// <summary>
        /// Wraps the payload in a message with the fixed sender "UserService", the recipient
        /// "multicast" and the event name as the operation. The return value of PublishMessageAsync
        /// is not used, so this method does not wait on or inspect the publish result.
        /// </summary>
        private void PublishMessage(string serializedPayload, string eventName)
        {
            var message = new PublicationMessage
                              {
                                  Sender = "UserService",
                                  EventOperation = eventName,
                                  Recepient = "multicast",
                                  Content = serializedPayload
                              };
            PublisherService.PublishMessageAsync(message);
        }
    }
}
