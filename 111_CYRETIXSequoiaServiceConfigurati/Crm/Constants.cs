/*
 * Holds the registration GUID, published node type, parent node type and display texts for the CRM
 * snap-in. These are const strings so that attributes can take them.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Crm
{
    public class Constants
    {
        public const string SequoiaRootNodeId = @"{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
        public const string CrmServiceRootNodeId = @"{769CF154-4F4E-407E-B11F-A1E16157F2EA}";
        public const string CrmServiceRootNodeDisplayName = @"CRM Service Configuration";
        public const string CrmServiceRootNodeDisplayDescription = @"Configure the Sequoia CRM Service.";
        /// <summary>
        /// Must match the NodeType literal written on CrmServiceConfigurationNode.
        /// </summary>
        public const string CrmServiceConfigurationNodeId = @"{415B9C38-7B9C-4D67-A6C0-134A59A2B31A}";
        /// <summary>
        /// Every service's Constants class carries the same value here, so every snap-in extends
        /// the same parent node.
        /// </summary>
        public const string ServiceConfigurationNodeId = @"{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
