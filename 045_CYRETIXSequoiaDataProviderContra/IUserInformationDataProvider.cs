using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Provide an interface for DataProvider events related to the User Inherited Entities.
    /// </summary>
    public interface IUserInformationDataProvider
    {
        #region QUANEBEX user Information
        /// <summary>
        /// Gets the QUANEBEX user information.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>User id.</returns>
        IQuanebexUserInformation GetQuanebexUserInformation(Guid userId);

        /// <summary>
        /// Gets the search criterias.
        /// </summary>
        /// <param name="queryDefinitionKey">The query definition key.</param>
        /// <param name="userId">The user id.</param>
        /// <returns>List of search with criteria and queries.</returns>
        IList<ISearchCriteria> GetSearchCriteriaList(string queryDefinitionKey, Guid userId);

        /// <summary>
        /// Saves the search criteria.
        /// </summary>
        /// <param name="queryDefinitionKey">Query definitionKey.</param>
        /// <param name="criteriaName">Name of the criteria.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="sequoiaQuery">
        /// The sequoia query.
        /// </param>
        /// <param name="savedSearchId">The saved search Id.</param>
        void SaveSearchCriteria(string queryDefinitionKey, string criteriaName, Guid userId, ISequoiaQuery sequoiaQuery, Guid savedSearchId);

        /// <summary>
        /// Gets the user information from the database.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <returns>User Information of a user from the database.</returns>
        IUserInformationData GetUserInformationByUserName(string userName);

        /// <summary>
        /// Gets the user information from the database.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>User Information of a user from the database.</returns>
        IUserInformationData GetUserInformationById(Guid userId);

        /// <summary>
        /// Gets the role data from the database.
        /// </summary>
        /// <param name="userId">The user Id.</param>
        /// <returns>Roles of the user from the database.</returns>
        IList<IUserRoleData> GetRoleDataByUserId(Guid userId);

        /// <summary>
        /// Gets all users from the database.
        /// </summary>
        /// <returns>List of all users from the database.</returns>
        IList<IUserInformationData> GetAllUsers();

        /// <summary>
        /// Gets the user value.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="key">The key.</param>
        /// <returns>The value associated with the user.</returns>
        string GetUserValue(Guid userId, string key);

        /// <summary>
        /// Sets the user value.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        void SetUserValue(Guid userId, string key, string value);

        /// <summary>
        /// Resets the user environment settings.
        /// </summary>
        /// <param name="userId">The user id.</param>
        void ResetUserEnvironmentSettings(Guid userId);

        /// <summary>
        /// Gets the organisation.
        /// </summary>
        /// <returns>The environment CFSP.</returns>
        IOrganisationData GetOrganisation();

        /// <summary>
        /// Gets the enterprise site.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <returns>An enterprise site.</returns>
        IEnterpriseSiteData GetEnterpriseSite(Guid siteId);

        /// <summary>
        /// Gets the job costing role information.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>Job costing role information for the given user.</returns>
        IJobCostingRoleInformationData GetJobCostingRoleInformation(Guid userId);

        /// <summary>
        /// Deletes the search criteria.
        /// </summary>
        /// <param name="searchCriteriaUserId">The search criteria user identifier.</param>
        void DeleteSearchCriteria(Guid searchCriteriaUserId);
        #endregion

        /// <summary>
        /// Gets the search criteria.
        /// </summary>
        /// <param name="searchCriteriaUserId">The search criteria user identifier.</param>
        /// <returns>The search criteria.</returns>
        ISearchCriteriaData GetSearchCriteriaById(Guid searchCriteriaUserId);

        /// <summary>
        /// Gets all import declaration badges.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="includeCdsDirectBadges">if set to <c>true</c> [include cds direct badges].</param>
        /// <returns>
        /// A list of badge data associated with the user role permissions.
        /// </returns>
        IList<IBadgeData> GetAllImportDeclarationBadgesForUser(Guid userId, bool includeCdsDirectBadges);

        /// <summary>
        /// Gets all export declaration badges.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="includeCdsDirectBadges">if set to <c>true</c> [include cds direct badges].</param>
        /// <returns>
        /// A list of badge data associated with the user role permissions.
        /// </returns>
        IList<IBadgeData> GetAllExportDeclarationBadgesForUser(Guid userId, bool includeCdsDirectBadges);

        /// <summary>
        /// Gets the session timeout.
        /// </summary>
        /// <returns>The DB established session timeout.</returns>
        int GetSessionTimeout();

        /// <summary>
        /// Gets the name of the user role permissions.
        /// </summary>
        /// <param name="role">The role.</param>
        /// <returns>A list of badge data associated with the user role permissions.</returns>
        IList<IBadgeData> GetBadgesByRole(string role);

        #region Toast Notification

        /// <summary>
        /// Creates a toast notification.
        /// </summary>
        /// <param name="toastNotificationData">The toast notification data.</param>
        /// <param name="usersToNotify">The users to notify.</param>
        void CreateToastNotification(IToastNotificationData toastNotificationData, IList<Guid> usersToNotify);

        /// <summary>
        /// Gets the toast notification.
        /// </summary>
        /// <param name="conversationId">The conversation identifier.</param>
        /// <returns>Notification details.</returns>
        IToastNotificationData GetToastNotification(Guid conversationId);

        /// <summary>
        /// Gets the user notifications.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>A list of notifications specifically for the user.</returns>
        IList<IToastNotificationData> GetUserNotifications(Guid userId);

        /// <summary>
        /// Gets the expired toast notifications.
        /// </summary>
        /// <returns>A list of notification records that have expired.</returns>
        IList<IToastNotificationData> GetExpiredToastNotifications();

        /// <summary>
        /// Updates the toast notification.
        /// </summary>
        /// <param name="toastNotificationData">The toast notification data.</param>
        /// <param name="usersToNotify">The users to notify.</param>
        void UpdateToastNotification(IToastNotificationData toastNotificationData, IList<Guid> usersToNotify);

        /// <summary>
        /// Deletes the toast notification.
        /// </summary>
        /// <param name="conversationId">The conversation identifier.</param>
        void DeleteToastNotification(Guid conversationId);

        /// <summary>
        /// Deletes the user notification.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="conversationId">The conversation identifier.</param>
        void DeleteUserNotification(Guid userId, Guid conversationId);

        #endregion
    }
}
