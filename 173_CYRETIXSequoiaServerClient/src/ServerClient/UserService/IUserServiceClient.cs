/*
 * Declares the user client contract and extends IServiceClient. It covers user lookup by name or
 * Guid, per-user string settings stored by key, and saved search criteria grouped by query
 * definition key. It also covers organisation and site details, import and export declaration
 * badges, and toast notifications tracked by a conversation Guid.
 */
using System;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Server.Common.WcfService;
using CYRETIX.Sequoia.Service.Contracts.UserService;
using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts;

namespace CYRETIX.Sequoia.Server.Client.UserService
{
    public interface IUserServiceClient : IServiceClient
    {
        GetQuanebexUserInformationResponse GetQuanebexUserInformation(GetQuanebexUserInformationRequest request);

        IList<ISearchCriteria> GetSearchCriteria(string queryDefinitionKey);
        /// <summary>
        /// Criteria are stored as an ISequoiaQuery under a name and a query definition key, but
        /// deletion goes by the criteria's identifier.
        /// </summary>
        void SaveSearchCriteria(string queryDefinitionKey, string searchCriteriaName, ISequoiaQuery criteria);
        IUserInformation GetUserInformationByName(string userName);
        IUserInformation GetUserInformationById(Guid userId);
        IList<IUserInformation> GetAllUsers();
        /// <summary>
        /// Settings are plain strings addressed by user Guid and key; ResetUserEnvironmentSettings
        /// clears them for a user.
        /// </summary>
        string GetUserValue(Guid userId, string key);
        void SetUserValue(Guid userId, string key, string value);
        void ResetUserEnvironmentSettings(Guid userId);
        IOrganisation GetOrganisation();
        IEnterpriseSite GetEnterpriseSite(IEntityIdentifier siteIdentifier);
        IJobCostingRoleInformation GetJobCostingRoleInformation(IEntityIdentifier userIdentifier);
        void DeleteSearchCriteria(IEntityIdentifier searchCriteriaIdentifier);
        /// <summary>
        /// Both badge lists take an includeCdsDirectBadges flag controlling whether CDS Direct
        /// badges are returned.
        /// </summary>
        IList<IBadge> GetAllImportDeclarationBadgesForUser(IEntityIdentifier userIdentifier, bool includeCdsDirectBadges);
        IList<IBadge> GetAllExportDeclarationBadgesForUser(IEntityIdentifier userIdentifier, bool includeCdsDirectBadges);
        int GetSessionTimeout();

        IBadge GetBadgeByNaturalKey(string code, string location);

        /// <summary>
        /// ExpireNotification needs only the conversation Guid, whereas DismissNotification also
        /// takes the list of users.
        /// </summary>
        void ProcessNotification(IToastNotification notification, IList<IEntityIdentifier> usersToNotify);
        IList<IToastNotification> GetNotifications(IEntityIdentifier userIdentifier);
        void ExpireNotification(Guid conversationId);
        void DismissNotification(IList<IEntityIdentifier> usersToNotify, Guid conversationId);
    }
}
