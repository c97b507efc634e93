using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using CYRETIX.Sequoia.Service.Contracts.UserService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.UserService.ServiceContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Server.Client.UserService
{
    /// <summary>
    /// The user service client
    /// </summary>
    public class UserServiceClient : ServiceClient<IUserService>, IUserServiceClient
    {
        private static readonly ILoggingService Logger
            = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserServiceClient"/> class.
        /// </summary>
        /// <param name="configurationEndPointName">The endpoint name as specified in the configuration file.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public UserServiceClient(
            string configurationEndPointName,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new UserServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Gets the quanebex user information.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetQuanebexUserInformationResponse GetQuanebexUserInformation(GetQuanebexUserInformationRequest request)
        {
            using (var wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetQuanebexUserInformation(request);
            }
        }

        /// <summary>
        /// Gets the search criteria.
        /// </summary>
        /// <param name="queryDefinitionKey">The query definition key.</param>
        /// <returns></returns>
        public IList<ISearchCriteria> GetSearchCriteria(string queryDefinitionKey)
        {
            using (var wrapper = GetDisposableProxy())
            {
                GetSearchCriteriaResponse response =
                    wrapper.Channel.GetSearchCriteria(
                        new GetSearchCriteriaRequest { QueryDefinitionKey = queryDefinitionKey });

                return response.SearchCriteriaList == null
                           ? new List<ISearchCriteria>()
                           : response.SearchCriteriaList.Select(x => SearchCriteriaDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Saves the search criteria.
        /// </summary>
        /// <param name="queryDefinitionKey">The query definition key.</param>
        /// <param name="searchCriteriaName">Name of the search criteria.</param>
        /// <param name="criteria">The criteria.</param>
        public void SaveSearchCriteria(
            string queryDefinitionKey, string searchCriteriaName, ISequoiaQuery criteria)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var requestCriteria =
                    new SearchCriteriaDto
                        {
                            IsUserCriteria = false,
                            Name = searchCriteriaName,
                            SearchCriteriaQuery = SequoiaQueryDtoMapper.ToDto(criteria)
                        };

                wrapper.Channel.SaveSearchCriteria(
                    new SaveSearchCriteriaRequest
                        {
                            QueryDefinitionKey = queryDefinitionKey,
                            CriteriaName = searchCriteriaName,
                            Criteria = requestCriteria
                        });
            }
        }

        /// <summary>
        /// Gets the user information by username.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns></returns>
        public IUserInformation GetUserInformationByName(string userName)
        {
            using (var wrapper = GetDisposableProxy())
            {
                GetUserInformationByNameResponse userInformationResponse =
                    wrapper.Channel.GetUserInformationByName(new GetUserInformationByNameRequest { UserName = userName });

                return userInformationResponse.UserInformation == null
                    ? null
                    : UserInformationDtoMapper.ToDomain(userInformationResponse.UserInformation, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the user information by Id.
        /// </summary>
        /// <returns>The user information.</returns>
        public IUserInformation GetUserInformationById(Guid userId)
        {
            using (var wrapper = GetDisposableProxy())
            {
                GetUserInformationByIdResponse userInformationResponse =
                    wrapper.Channel.GetUserInformationById(new GetUserInformationByIdRequest { UserId = userId });

                return userInformationResponse.UserInformation == null
                           ? null
                           : UserInformationDtoMapper.ToDomain(userInformationResponse.UserInformation, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets all users.
        /// </summary>
        /// <returns>All users</returns>
        public IList<IUserInformation> GetAllUsers()
        {
            using (var wrapper = GetDisposableProxy())
            {
                GetAllUsersResponse getAllUsersResponse = wrapper.Channel.GetAllUsers(new GetAllUsersRequest());

                return getAllUsersResponse != null && getAllUsersResponse.UserDetails != null
                           ? getAllUsersResponse.UserDetails.Select(x => UserInformationDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                           : new List<IUserInformation>();
            }
        }

        /// <summary>
        /// Gets the user's value for the key.
        /// </summary>
        /// <param name="userId">The user id</param>
        /// <param name="key">The key</param>
        /// <returns></returns>
        public string GetUserValue(Guid userId, string key)
        {
            using (var wrapper = GetDisposableProxy())
            {
                GetUserValueResponse response = wrapper.Channel.GetUserValue(new GetUserValueRequest { UserId = userId, Key = key });
                if (response.Value == null)
                {
                    return null;
                }

                return response.Value;
            }
        }

        /// <summary>
        /// Sets the value for the user and key
        /// </summary>
        /// <param name="userId">The user id</param>
        /// <param name="key">The key</param>
        /// <param name="value">The value</param>
        public void SetUserValue(Guid userId, string key, string value)
        {
            using (var wrapper = GetDisposableProxy())
            {
                wrapper.Channel.SetUserValue(new SetUserValueRequest { UserId = userId, Key = key, Value = value });
            }
        }

        /// <summary>
        /// Resets the user environment settings.
        /// </summary>
        /// <param name="userId">The user id.</param>
        public void ResetUserEnvironmentSettings(Guid userId)
        {
            using (var wrapper = GetDisposableProxy())
            {
                wrapper.Channel.ResetUserEnvironmentSettings(new ResetUserEnvironmentSettingsRequest { UserId = userId });
            }
        }

        /// <summary>
        /// Gets the organisation.
        /// </summary>
        /// <returns></returns>
        public IOrganisation GetOrganisation()
        {
            using (var wrapper = GetDisposableProxy())
            {
                var response = wrapper.Channel.GetOrganisation(new GetOrganisationRequest());
                return response?.Organisation == null ? null : OrganisationDtoMapper.ToDomain(response.Organisation, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the enterprise site.
        /// </summary>
        /// <param name="siteIdentifier">The site identifier.</param>
        /// <returns></returns>
        public IEnterpriseSite GetEnterpriseSite(IEntityIdentifier siteIdentifier)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new GetEnterpriseSiteRequest { SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteIdentifier) };

                var response = wrapper.Channel.GetEnterpriseSite(request);
                return response?.EnterpriseSite == null ? null : EnterpriseSiteDtoMapper.ToDomain(response.EnterpriseSite, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the job costing role information.
        /// </summary>
        /// <param name="userIdentifier">The user identifier.</param>
        /// <returns></returns>
        public IJobCostingRoleInformation GetJobCostingRoleInformation(IEntityIdentifier userIdentifier)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new GetJobCostingRoleInformationRequest { UserIdentifier = EntityIdentifierDtoMapper.ToDto(userIdentifier) };

                var response = wrapper.Channel.GetJobCostingRoleInformation(request);
                return response?.JobCostingRoleInformation == null ? null : JobCostingRoleInformationMappers.ToDomain(response.JobCostingRoleInformation, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Deletes search criteria
        /// </summary>
        /// <param name="searchCriteriaIdentifier">The identifier to a search criteria.</param>
        public void DeleteSearchCriteria(IEntityIdentifier searchCriteriaIdentifier)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new DeleteSearchCriteriaRequest { SearchCriteriaToDelete = EntityIdentifierDtoMapper.ToDto(searchCriteriaIdentifier) };
                wrapper.Channel.DeleteSearchCriteria(request);
            }
        }

        /// <summary>
        /// Gets all import declaration badges for user.
        /// </summary>
        /// <param name="userIdentifier">The user identifier.</param>
        /// <param name="includeCdsDirectBadges">if set to <c>true</c> [include CDS direct badges].</param>
        /// <returns></returns>
        public IList<IBadge> GetAllImportDeclarationBadgesForUser(IEntityIdentifier userIdentifier, bool includeCdsDirectBadges)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new GetAllImportDeclarationBadgesForUserRequest { UserIdentifier = EntityIdentifierDtoMapper.ToDto(userIdentifier), IncludeCdsDirectBadges = includeCdsDirectBadges };

                var response = wrapper.Channel.GetAllImportDeclarationBadgesForUser(request);
                return response.ImportBadges?.Select(dto => BadgeDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList() ?? new List<IBadge>();
            }
        }

        /// <summary>
        /// Gets all export declaration badges for user.
        /// </summary>
        /// <param name="userIdentifier">The user identifier.</param>
        /// <param name="includeCdsDirectBadges">if set to <c>true</c> [include CDS direct badges].</param>
        /// <returns></returns>
        public IList<IBadge> GetAllExportDeclarationBadgesForUser(
            IEntityIdentifier userIdentifier, bool includeCdsDirectBadges)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new GetAllExportDeclarationBadgesForUserRequest
                                  {
                                      UserIdentifier = EntityIdentifierDtoMapper.ToDto(userIdentifier),
                                      IncludeCdsDirectBadges = includeCdsDirectBadges
                                  };

                var response = wrapper.Channel.GetAllExportDeclarationBadgesForUser(request);
                return response.ExportBadges?.Select(dto => BadgeDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList() ??
                       new List<IBadge>();
            }
        }

        /// <summary>
        /// Gets the session timeout.
        /// </summary>
        /// <returns></returns>
        public int GetSessionTimeout()
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new GetSessionTimeoutRequest();

                var response = wrapper.Channel.GetSessionTimeout(request);
                return response.Timeout;
            }
        }

        /// <summary>
        /// Gets the badge by natural key.
        /// </summary>
        /// <param name="code">The as 400 company code.</param>
        /// <param name="location">The as400 region.</param>
        /// <returns></returns>
        public IBadge GetBadgeByNaturalKey(string code, string location)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new GetBadgeByNaturalKeyRequest { Code = code, Location = location };

                var response = wrapper.Channel.GetBadgeByNaturalKey(request);
                return response?.Badge == null ? null : BadgeDtoMapper.ToDomain(response.Badge, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Processing notifications for users.
        /// </summary>
        /// <param name="notification">The notification.</param>
        /// <param name="usersToNotify">The users to notify.</param>
        public void ProcessNotification(IToastNotification notification, IList<IEntityIdentifier> usersToNotify)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new ProcessNotificationRequest
                                  {
                                      Notification = ToastNotificationDtoMapper.ToDto(notification),
                                      UsersToNotify = usersToNotify.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList()
                                  };

                wrapper.Channel.ProcessNotification(request);
            }
        }

        /// <summary>
        /// Gets the notifications for a user.
        /// </summary>
        /// <param name="userIdentifier">The user identifier.</param>
        /// <returns></returns>
        public IList<IToastNotification> GetNotifications(IEntityIdentifier userIdentifier)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new GetNotificationsRequest
                                  {
                                      UserIdentifier = EntityIdentifierDtoMapper.ToDto(userIdentifier)
                                  };

                var response = wrapper.Channel.GetNotifications(request);
                return response.ToastNotificationsList == null
                           ? new List<IToastNotification>()
                           : response.ToastNotificationsList.Select(x => ToastNotificationDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Expires the notification.
        /// </summary>
        /// <param name="conversationId">The conversation id</param>
        public void ExpireNotification(Guid conversationId)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new ExpireNotificationRequest { ConversationId = conversationId };

                wrapper.Channel.ExpireNotification(request);
            }
        }

        /// <summary>
        /// Dismisses the notification.
        /// </summary>
        /// <param name="userIdentifierList">The user identifier list.</param>
        /// <param name="conversationId">The conversation id.</param>
        public void DismissNotification(IList<IEntityIdentifier> userIdentifierList, Guid conversationId)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var request = new DismissNotificationRequest
                {
                    UserIdentifierList = userIdentifierList.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList(),
                    ConversationId = conversationId
                };

                wrapper.Channel.DismissNotification(request);
            }
        }
    }
}
