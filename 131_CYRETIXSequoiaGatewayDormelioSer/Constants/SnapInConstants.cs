/*
 * Identifier, display name and description of the gateway configuration snap-in. As public
 * constants they are compiled into referencing assemblies, which see a change only after a
 * rebuild.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.Constants
{
    public static class SnapInConstants
    {
        public const string CcsukGatewayConfigurationSnapInId = "9edb9c6e-9b55-4173-8d9b-9f3900f4ff0c";
        public const string CcsukGatewayConfigurationSnapInDisplayName = "CYRETIX CCSUK Gateway Configuration Snap In";
        public const string CcsukGatewayConfigurationSnapInDescription = "CYRETIX Sequoia CCSUK Gateway configuration for the Sequoia Management Console";
    }
}
