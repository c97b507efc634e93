/*
 * Lists result codes for service and service-account operations; Success is zero and each other
 * member follows in the order it is declared, so inserting a member shifts the numeric value of
 * every member after it.
 */
namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
    public enum ServiceAccountStatus
    {
        Success = 0,
        NotSupported,
        AccessDenied,
        DependentServicesRunning,
        InvalidServiceControl,
        ServiceCannotAcceptControl,
        ServiceNotActive,
        ServiceRequestTimeout,
        UnknownFailure,
        PathNotFound,
        ServiceAlreadyRunning,
        ServiceDatabaseLocked,
        ServiceDependencyDeleted,
        ServiceDependencyFailure,
        ServiceDisabled,
        ServiceLogonFailure,
        ServiceMarkedForDeletion,
        ServiceNoThread,
        StatusCircularDependency,
        StatusDuplicateName,
        StatusInvalidName,
        StatusInvalidParameter,
        StatusInvalidServiceAccount,
        StatusServiceExists,
        ServiceAlreadyPaused,
        UserCancelled
    }
}
