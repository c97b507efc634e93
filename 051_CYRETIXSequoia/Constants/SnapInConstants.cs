/*
 * Holds the snap-in's identifier, display name and description as compile-time constants; the
 * snap-in registration attribute reads the name and description from here.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.Constants
{
    public static class SnapInConstants
    {
        public const string HeliosGatewayConfigurationSnapInId = "FAD39148-E1AA-4FD6-99A6-365A8ECB94AD";
        public const string HeliosGatewayConfigurationSnapInDisplayName = "CYRETIX Helios Gateway Configuration Snap In";
        public const string HeliosGatewayConfigurationSnapInDescription = "CYRETIX Sequoia Helios Gateway configuration for the Sequoia Management Console";
    }
}
