// <summary>Defintion of the Constants class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Ncts
{
    /// <summary>
    /// Collection of useful Constants for the Ncts Service Configuration MMC Snap-In
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Identifier for the Sequoia node 
        /// </summary>
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// Identifier for the Ncts Service Configuration Root Node
        /// </summary>
        public const string NctsServiceRootNodeId = "{7FF93B74-1F0B-4A69-BC86-0D068EEDB6B1}";

        /// <summary>
        /// The text that will be displayed for the Ncts Service Configuration Root Node
        /// </summary>
        public const string NctsServiceRootNodeDisplayName = "NCTS Service Configuration";

        /// <summary>
        /// A description for the Ncts Service Configuration Root Node
        /// </summary>
        public const string NctsServiceRootNodeDisplayDescription = "Configure the Sequoia NCTS Service.";

        /// <summary>
        /// Identifier for the Ncts ServiceConfigurationNode 
        /// </summary>
        public const string NctsServiceConfigurationNodeId = "{EE3D6486-0E5C-40A5-8AB8-87D5201EBF8E}";

        /// <summary>
        /// Identifier for the ServiceConfigurationNode 
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
