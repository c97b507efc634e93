// <summary>Defintion of the Constants class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.User
{
    /// <summary>
    /// Collection of useful Constants for the User Service Configuration MMC Snap-In
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Identifier for the Sequoia node 
        /// </summary>
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// Identifier for the User Service Configuration Root Node
        /// </summary>
        public const string UserServiceRootNodeId = "{95D15194-9A08-46FD-8FAB-5F6F4B8D896E}";

        /// <summary>
        /// The text that will be displayed for the User Service Configuration Root Node
        /// </summary>
        public const string UserServiceRootNodeDisplayName = "User Service Configuration";

        /// <summary>
        /// A description for the User Service Configuration Root Node
        /// </summary>
        public const string UserServiceRootNodeDisplayDescription = "Configure the Sequoia User Service.";

        /// <summary>
        /// Identifier for the User ServiceConfigurationNode 
        /// </summary>
        public const string UserServiceConfigurationNodeId = "{B92E2E5E-DD05-4CD0-8BE5-FC5D4FAD1E8F}";

        /// <summary>
        /// Identifier for the ServiceConfigurationNode 
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
