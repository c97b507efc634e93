/*
 * Shared identifiers for the gateway configuration snap-in, the management console and each
 * gateway node, plus image list positions for the header node and the gateway nodes.
 */
namespace CYRETIX.Sequoia.Configuration.GatewaysCommon
{
    public static class GatewaySnapInConstants
    {
        public const string GatewayConfigurationSnapInGuid = "{9E9836CB-917D-404B-B628-54960D0FE7C1}";
        public const string SequoiaManagementConsole = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string GatewayHeaderNodeGuid = "{2C5D4E50-1557-440A-B747-C66EFF18F527}";
        public const string CnsGatewayNodeGuid = "{E33D1F62-13F0-461C-8056-9AC5DE8AB67A}";
        
        public const string McpGatewayNodeGuid = "{71a41ed4-cb34-46b4-a062-9e7d00f49152}";
        /// <summary>
        /// Written without braces, unlike most GUIDs here, and the values also mix letter case.
        /// Guid parsing accepts both forms, but a plain ordinal string comparison against a braced
        /// form would not match.
        /// </summary>
        public const string CcsukGatewayNodeGuid = "a93d0358-b736-4f87-a8aa-9f3900f541d7";
        public const string NctsGatewayNodeGuid = "{af30c3d1-cd1d-4aaf-b721-9f9000f52df8}";
        public const string DrabenixGatewayNodeGuid = "{7A397455-D9B9-47C1-835F-500A6BA25E9E}";
        public const string HeliosGatewayNodeGuid = "88F014D5-81BB-4791-810B-37403130854F";

        /// <summary>
        /// These are positions in an image list, not identifiers, so they must line up with the
        /// order in which images are added to that list.
        /// </summary>
        public const int GatewayHeaderNodeImageIndex = 18;
        public const int GatewayNodeImageIndex = 0;
    }
}
