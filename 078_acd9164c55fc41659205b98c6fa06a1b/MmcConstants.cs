/*
 * Shared string values for the snap-in: node-type GUIDs used by the NodeType and snap-in
 * attributes, display texts, and the tags that identify actions pane items.
 */
namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc
{
    public class MmcConstants
    {
        /// <summary>
        /// Node type the snap-in extends; OnInitialize checks the primary node against this same
        /// value, written as a literal.
        /// </summary>
        public const string NodeToSnapIntoId = "595F53DC-2244-496C-8530-443A916E34FB";

        public const string AuthorisationHeaderNodeGuid = "{F5D6B8D0-7E64-4A0A-84C8-48B2A08AEC92}";
        public const string AuthorisationNodeGuid = "{E6197673-46DC-4C07-9433-8F065038A8F7}";
        public const string SiteNodeGuid = "{DD7F2345-C656-4EBF-829D-BD5F97D8A657}"; 

        public const string ConfigurationNodeDisplayName = "Configuration";
        
        public const string AuthorisationRootNodeDisplayName = "Warehouse Configuration";
        public const string AuthorisationRootNodeDisplayDescription = "Configure the Warehouse Authorisation";

        /// <summary>
        /// Used as the action's Tag; OnAction matches on this exact string.
        /// </summary>
        public const string NewAuthorisationNode = "NewAuthorisationNode";
        public const string NewSiteNode = "NewSiteNode";        
    }
}
