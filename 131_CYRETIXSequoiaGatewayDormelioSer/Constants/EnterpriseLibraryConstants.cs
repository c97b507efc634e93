/*
 * Exception-handling policy names and log category names, looked up by exact text, so each must
 * match the name configured for that policy or category.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.Constants
{
    internal static class EnterpriseLibraryConstants
    {
        internal const string GatewayDefaultPolicy = "Gateway Default Policy";
        internal const string GatewayConfigurationPolicy = "Gateway Configuration Policy";
        internal const string GatewaySoapExceptionPolicy = "Gateway Soap Exception Policy";
        internal const string ErrorCategory = "Error";
        internal const string InformationCategory = "TraceInformation";
    }
}
