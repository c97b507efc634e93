// <summary>Defintion of the Constants class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Shipment
{
    /// <summary>
    /// Collection of useful Constants for the Shipment Service Configuration MMC Snap-In
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Identifier for the Sequoia node 
        /// </summary>
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// Identifier for the Shipment Service Configuration Root Node
        /// </summary>
        public const string ShipmentServiceRootNodeId = "{5CD643F1-3263-4543-85C8-FF66E2C8E3D4}";

        /// <summary>
        /// The text that will be displayed for the Shipment Service Configuration Root Node
        /// </summary>
        public const string ShipmentServiceRootNodeDisplayName = "Shipment Service Configuration";

        /// <summary>
        /// A description for the Shipment Service Configuration Root Node
        /// </summary>
        public const string ShipmentServiceRootNodeDisplayDescription = "Configure the Sequoia Shipment Service.";

        /// <summary>
        /// Identifier for the Shipment ServiceConfigurationNode 
        /// </summary>
        public const string ShipmentServiceConfigurationNodeId = "{F4C47147-F23D-4932-9B8A-0F46278F946F}";

        /// <summary>
        /// Identifier for the ServiceConfigurationNode 
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
