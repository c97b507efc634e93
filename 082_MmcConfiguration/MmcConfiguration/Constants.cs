/*
 * Holds the node GUID strings and display text that the snap-in and node attributes refer to.
 * OnInitialize also compares one of them at runtime as a Guid, so each id must stay a valid Guid
 * string.
 */
namespace CYRETIX.Sequoia.BusinessObjectService.Mmc.MmcConfiguration
{
    /// <summary>
    /// Constants used throughout this project are defined here
    /// </summary>
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
        public const string BusinessObjectServerRootNodeId = "{923C8A80-A7AA-4E26-84E4-82F7CB914F67}";
        public const string BusinessObjectServerRootNodeDisplayName = @"Business Object Service Configuration";
        public const string BusinessObjectServerRootNodeDisplayDescription = @"Configure the Sequoia Business Object Server.";
        /// <summary>
        /// Published by the snap-in and used as the NodeType of the configuration node class.
        /// </summary>
        public const string BusinessObjectServerConfigurationNodeId = "{8C486546-8E5D-4F8D-A27C-EC9437B2D716}";
        /// <summary>
        /// The node type this snap-in extends and the type OnInitialize requires of its primary
        /// node.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
