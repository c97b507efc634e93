using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;

namespace CYRETIX.Sequoia.Server.Client.UserService
{
    /// <summary>
    /// User client
    /// </summary>
    public interface IUserServiceClient : IServiceClient
    {
        /// <summary>
        /// Gets the quanebex user information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        GetQuanebexUserInformationResponse GetQuanebexUserInformation(GetQuanebexUserInformationRequest request);

        /// <summary>
        /// Gets the search criteria.
        /// </summary>
        /// <param name="queryDefinitionKey">The query definition key.</param>
        /// <returns></returns>
        IList<ISearchCriteria> GetSearchCriteria(string queryDefinitionKey);

        /// <summary>
        /// Saves the search criteria.
        /// </summary>
        /// <param name="queryDefinitionKey">The query definition key.</param>
        /// <param name="searchCriteriaName">Name of the search criteria.</param>
        /// <param name="criteria">The criteria.</param>
        void SaveSearchCriteria(
            string queryDefinitionKey, string searchCriteriaName, ISequoiaQuery criteria);

        /// <summary>
        /// Gets the user information by username.
        /// </summary>
        /// <returns>The user information.</returns>
        IUserInformation GetUserInformationByName(string userName);

        /// <summary>
        /// Gets the user information by Id.
        /// </summary>
        /// <returns>The user information.</returns>
        IUserInformation GetUserInformationById(Guid userId);

        /// <summary>
        /// Gets all users.
        /// </summary>
        /// <returns>All users</returns>
        IList<IUserInformation> GetAllUsers();

        /// <summary>
        /// Gets the user's value for the key.
        /// </summary>
        /// <param name="userId">The user id</param>
        /// <param name="key">The key</param>
        /// <returns></returns>
        string GetUserValue(Guid userId, string key);

        /// <summary>
        /// Sets the value for the user and key
        /// </summary>
        /// <param name="userId">The user id</param>
        /// <param name="key">The key</param>
        /// <param name="value">The value</param>
        void SetUserValue(Guid userId, string key, string value);

        /// <summary>
        /// Resets the user environment settings.
        /// </summary>
        /// <param name="userId">The user id.</param>
        void ResetUserEnvironmentSettings(Guid userId);

        /// <summary>
        /// Gets the organisation.
        /// </summary>
        /// <returns></returns>
        IOrganisation GetOrganisation();

        /// <summary>
        /// Gets the enterprise site.
        /// </summary>
        /// <param name="siteIdentifier">The site identifier.</param>
        /// <returns></returns>
        IEnterpriseSite GetEnterpriseSite(IEntityIdentifier siteIdentifier);

        /// <summary>
        /// Gets the job costing role information.
        /// </summary>
        /// <param name="userIdentifier">The user identifier.</param>
        /// <returns></returns>
        IJobCostingRoleInformation GetJobCostingRoleInformation(IEntityIdentifier userIdentifier);

        /// <summary>
        /// Deletes search criteria
        /// </summary>
        /// <param name="searchCriteriaIdentifier">The identifier to a search criteria.</param>
        void DeleteSearchCriteria(IEntityIdentifier searchCriteriaIdentifier);

        /// <summary>
        /// Gets all import declaration badges for user.
        /// </summary>
        /// <param name="userIdentifier">The user identifier.</param>
        /// <param name="includeCdsDirectBadges">if set to <c>true</c> [include CDS direct badges].</param>
        /// <returns></returns>
        IList<IBadge> GetAllImportDeclarationBadgesForUser(
            IEntityIdentifier userIdentifier, bool includeCdsDirectBadges);

        /// <summary>
        /// Gets all export declaration badges for user.
        /// </summary>
        /// <param name="userIdentifier">The user identifier.</param>
        /// <param name="includeCdsDirectBadges">if set to <c>true</c> [include CDS direct badges].</param>
        /// <returns></returns>
        IList<IBadge> GetAllExportDeclarationBadgesForUser(
            IEntityIdentifier userIdentifier, bool includeCdsDirectBadges);

        /// <summary>
        /// Gets the session timeout.
        /// </summary>
        /// <returns></returns>
        int GetSessionTimeout();

        /// <summary>
        /// Gets the badge by natural key.
        /// </summary>
        /// <param name="code">The as 400 company code.</param>
        /// <param name="location">The as400 region.</param>
        /// <returns></returns>
        IBadge GetBadgeByNaturalKey(string code, string location);

        /// <summary>
        /// Processing notifications for users.
        /// </summary>
        /// <param name="notification">The notification.</param>
        /// <param name="usersToNotify">The users to notify.</param>
        void ProcessNotification(
            IToastNotification notification,
            IList<IEntityIdentifier> usersToNotify);

        /// <summary>
        /// Gets the notifications for a user.
        /// </summary>
        /// <param name="userIdentifier">The user identifier.</param>
        /// <returns></returns>
        IList<IToastNotification> GetNotifications(IEntityIdentifier userIdentifier);

        /// <summary>
        /// Expires the notification.
        /// </summary>
        /// <param name="conversationId">The conversation id</param>
        void ExpireNotification(Guid conversationId);

        /// <summary>
        /// Dismisses the notification.
        /// </summary>
        /// <param name="userIdentifierList">The user identifier list.</param>
        /// <param name="conversationId">The conversation id.</param>
        void DismissNotification(IList<IEntityIdentifier> userIdentifierList, Guid conversationId);
    }
}
