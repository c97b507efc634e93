/*
 * Holds the GUIDs and text used by the Cache snap-in's attributes.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Cache
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}"; //SequoiaMmcRootNode

        public const string CacheServiceRootNodeId = "{59C2C176-BE53-42E2-8C50-44BBB1237B46}";

        public const string CacheServiceRootNodeDisplayName = "Cache Service Configuration";

        public const string CacheServiceRootNodeDisplayDescription = "Configure the Sequoia Cache Service.";

        /// <summary>
        /// Must equal the NodeType attribute on CacheServiceConfigurationNode.
        /// </summary>
        public const string CacheServiceConfigurationNodeId = "{BFD1A7FB-2808-443E-AE56-3C0D195FE400}";

        /// <summary>
        /// Is the extended node type, with the same value as in the other service Constants
        /// classes.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
