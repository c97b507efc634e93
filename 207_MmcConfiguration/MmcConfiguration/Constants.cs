/*
 * Identifiers and display text shared by the snap-in and its node; the GUID strings feed the MMC
 * node-type and snap-in attributes, and one is parsed again at runtime.
 */
namespace CYRETIX.Sequoia.PublicationService.Mmc.MmcConfiguration
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string PublicationServiceRootNodeId = "{85B89600-C103-4A78-A097-6ACEC06AC705}";
        public const string PublicationServiceRootNodeDisplayName = "Publication Service Configuration";
        public const string PublicationServiceRootNodeDisplayDescription = "Configure the Sequoia Publication Service.";

        /// <summary>
        /// Node type of PublicationServiceConfigurationNode, which the snap-in also lists as a node
        /// type it publishes.
        /// </summary>
        public const string PublicationServiceConfigurationNodeId = "{041FBA08-FCC5-427A-99EF-FD3CCCF6FAB6}";

        /// <summary>
        /// Node type the snap-in extends; OnInitialize compares the primary node's type against
        /// this value.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
