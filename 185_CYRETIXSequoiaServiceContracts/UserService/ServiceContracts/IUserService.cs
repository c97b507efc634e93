#region Using Directives

using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.UserService.ServiceContracts
{
    /// <summary>
    /// Interface for the User Service.
    /// This service is used to work with user's specific data.
    /// </summary>
    [ServiceContract]
    public interface IUserService
    {
        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsOneWay = false)]
        GetQuanebexUserInformationResponse GetQuanebexUserInformation(GetQuanebexUserInformationRequest request);

        /// <summary>
        /// Gets the User Information.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = false)]
        GetUserInformationByNameResponse GetUserInformationByName(GetUserInformationByNameRequest request);

        /// <summary>
        /// Gets the search criteria for a user.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The user's search criteria.</returns>
        [OperationContract(IsOneWay = false)]
        GetSearchCriteriaResponse GetSearchCriteria(GetSearchCriteriaRequest request);

        /// <summary>
        /// Saves the search criteria.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(SearchCriteriaValidationFault))]
        SaveSearchCriteriaResponse SaveSearchCriteria(SaveSearchCriteriaRequest request);

        /// <summary>
        /// Gets the User Information.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = false)]
        GetUserInformationByIdResponse GetUserInformationById(GetUserInformationByIdRequest request);

        /// <summary>
        /// Used to get all users for a given user.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = false)]
        GetAllUsersResponse GetAllUsers(GetAllUsersRequest request);

        /// <summary>
        /// Gets the value of the persisted application variable for
        /// the given user.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The variable value for the given user.</returns>
        [OperationContract(IsOneWay = false)]
        GetUserValueResponse GetUserValue(GetUserValueRequest request);

        /// <summary>
        /// Sets the value of the persisted application variable for the
        /// given user.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = true)]
        void SetUserValue(SetUserValueRequest request);

        /// <summary>
        /// Resets the user's environment settings.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsOneWay = false)]
        ResetUserEnvironmentSettingsResponse ResetUserEnvironmentSettings(
            ResetUserEnvironmentSettingsRequest request);

        /// <summary>
        /// Gets the host validation metadata for the
        /// given host control name and enterprise.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Metadata about the organisations that
        /// a user is allowed to see in a host control.</returns>
        [OperationContract(IsOneWay = false)]
        GetOrganisationResponse GetOrganisation(GetOrganisationRequest request);

        /// <summary>
        /// Gets the enterprise site information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The enterprise site information.</returns>
        [OperationContract(IsOneWay = false)]
        GetEnterpriseSiteResponse GetEnterpriseSite(GetEnterpriseSiteRequest request);

        /// <summary>
        /// Gets the job costing role information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The job costing role information.</returns>
        [OperationContract(IsOneWay = false)]
        GetJobCostingRoleInformationResponse GetJobCostingRoleInformation(
            GetJobCostingRoleInformationRequest request);

        /// <summary>
        /// Deletes the search criteria.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(CannotDeleteDefaultSearchCriteriaFault))]
        [FaultContract(typeof(CannotDeleteOtherUserSearchCriteriaFault))]
        DeleteSearchCriteriaResponse DeleteSearchCriteria(DeleteSearchCriteriaRequest request);

        /// <summary>
        /// Gets all the declaration badges for a user.  The badges are for a bounded
        /// date range.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = false)]
        GetAllImportDeclarationBadgesForUserResponse
            GetAllImportDeclarationBadgesForUser(GetAllImportDeclarationBadgesForUserRequest request);

        /// <summary>
        /// Gets all the declaration badges for a user.  The badges are for a bounded
        /// date range.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = false)]
        GetAllExportDeclarationBadgesForUserResponse
            GetAllExportDeclarationBadgesForUser(GetAllExportDeclarationBadgesForUserRequest request);

        /// <summary>
        /// Gets the session timeout.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = false)]
        GetSessionTimeoutResponse GetSessionTimeout(GetSessionTimeoutRequest request);

        /// <summary>
        /// Gets a single badge by the given natural key.  If badge does not exist
        /// then null shall be returned deliberately by design.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetBadgeByNaturalKeyResponse GetBadgeByNaturalKey(GetBadgeByNaturalKeyRequest request);

        /// <summary>
        /// Processes the given notification.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ProcessNotificationResponse ProcessNotification(ProcessNotificationRequest request);

        /// <summary>
        /// Gets the set of unexpired notifications for the user's organisation hierarchy.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetNotificationsResponse GetNotifications(GetNotificationsRequest request);

        /// <summary>
        /// Expires the given notification.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ExpireNotificationResponse ExpireNotification(ExpireNotificationRequest request);

        /// <summary>
        /// Marks the given notification as acknowledged or unacknowledged.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        DismissNotificationResponse DismissNotification(DismissNotificationRequest request);
    }
}
