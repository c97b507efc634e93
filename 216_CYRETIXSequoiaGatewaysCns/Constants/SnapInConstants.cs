/*
 * Exposes the fixed identity of the CNS gateway configuration snap-in to other assemblies: a
 * braced GUID string, a display name and a description.
 */
namespace CYRETIX.Sequoia.Gateways.Cns.Common.Constants
{
    public static class SnapInConstants
    {
        /// <summary>
        /// The id is a literal constant, so it stays the same between builds.
        /// </summary>
        public const string CnsGatewayConfigurationSnapInId = "{07737225-B7A0-45F2-A60D-AD50F349AA44}";
        public const string CnsGatewayConfigurationSnapInDisplayName = "CYRETIX CNS Gateway Configuration Snap In";
        public const string CnsGatewayConfigurationSnapInDescription = "CYRETIX Sequoia CNS Gateway configuration for the Sequoia Management Console";
    }
}
