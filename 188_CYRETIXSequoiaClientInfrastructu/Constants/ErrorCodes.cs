namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants
{
    /// <summary>
    /// Shares Sequoia specific error codes with message IDs that maps to error messages that 
    /// can be displayed in an alert to the user.
    /// </summary>
    internal static class ErrorCodes
    {
        internal static string DefaultLookupContentPresenterSetupError = "8800001";
        internal static string DefaultLookupContentPresenterFetchFailed = "8800002";
        internal static string PrintPreviewFormGeneralError = "5645646";
    }
}
