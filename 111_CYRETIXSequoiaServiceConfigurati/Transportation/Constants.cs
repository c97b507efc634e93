// <summary>Defintion of the Constants class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Transportation
{
    /// <summary>
    /// Collection of useful Constants for the Transportation Service Configuration MMC Snap-In
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Identifier for the Sequoia node 
        /// </summary>
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// Identifier for the Transportation Service Configuration Root Node
        /// </summary>
        public const string TransportationServiceRootNodeId = "{C840E654-F3BA-4F3D-A612-7787742D123F}";

        /// <summary>
        /// The text that will be displayed for the Transportation Service Configuration Root Node
        /// </summary>
        public const string TransportationServiceRootNodeDisplayName = "Transportation Service Configuration";

        /// <summary>
        /// A description for the Transportation Service Configuration Root Node
        /// </summary>
        public const string TransportationServiceRootNodeDisplayDescription = "Configure the Sequoia Transportation Service.";

        /// <summary>
        /// Identifier for the Transportation ServiceConfigurationNode 
        /// </summary>
        public const string TransportationServiceConfigurationNodeId = "{121BA51E-3908-441F-B01F-8ABCC61D5298}";

        /// <summary>
        /// Identifier for the ServiceConfigurationNode 
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
