/*
 * Holds the GUIDs and text that the Agent Inventory snap-in and node attributes are built from.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.AgentInventory
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}"; //SequoiaMmcRootNode

        public const string AgentInventoryServiceRootNodeId = "{CE2AB524-D913-4D28-AE30-13F17EC5DDF4}";

        public const string AgentInventoryServiceRootNodeDisplayName = "Agent Inventory Service Configuration";

        public const string AgentInventoryServiceRootNodeDisplayDescription = "Configure the Sequoia Agent Inventory Service.";

        /// <summary>
        /// Must equal the NodeType attribute on AgentInventoryServiceConfigurationNode.
        /// </summary>
        public const string AgentInventoryServiceConfigurationNodeId = "{54F8CFFD-02B8-46AA-821E-417617C53D1D}";

        /// <summary>
        /// Is the node type the snap-in extends and checks in OnInitialize; the other service
        /// Constants classes use the same value.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
