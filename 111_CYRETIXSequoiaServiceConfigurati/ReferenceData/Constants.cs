// <summary>Defintion of the Constants class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.ReferenceData
{
    /// <summary>
    /// Collection of useful Constants for the Reference Data Service Configuration MMC Snap-In
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Identifier for the Sequoia node 
        /// </summary>
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// Identifier for the Reference Data Service Configuration Root Node
        /// </summary>
        public const string ReferenceDataServiceRootNodeId = "{8C98A909-D57E-4990-B345-7765C4BC822D}";

        /// <summary>
        /// The text that will be displayed for the Reference Data Service Configuration Root Node
        /// </summary>
        public const string ReferenceDataServiceRootNodeDisplayName = "Reference Data Service Configuration";

        /// <summary>
        /// A description for the Reference Data Service Configuration Root Node
        /// </summary>
        public const string ReferenceDataServiceRootNodeDisplayDescription = "Configure the Sequoia Reference Data Service.";

        /// <summary>
        /// Identifier for the Reference Data ServiceConfigurationNode 
        /// </summary>
        public const string ReferenceDataServiceConfigurationNodeId = "{559AFD90-619F-4B74-BA7B-81A8EBBD186E}";

        /// <summary>
        /// Identifier for the ServiceConfigurationNode 
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
