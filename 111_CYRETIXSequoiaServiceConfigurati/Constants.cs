// <summary>Defintion of the Constants class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc
{
    /// <summary>
    /// Collection of useful Constants
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Identifier for the Sequoia node 
        /// </summary>
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// Identifier for the Service Configuration Root Node
        /// </summary>
        public const string ServiceConfigurationRootNodeId = "{AEDE472F-E170-4F96-8CAC-A6C7C03C4BD1}";

        /// <summary>
        /// The text that will be displayed for the ServiceConfiguration Root Node
        /// </summary>
        public const string ServiceConfigurationRootNodeDisplayName = "Sequoia Service Configuration";

        /// <summary>
        /// A description for the ServiceConfiguration Root Node
        /// </summary>
        public const string ServiceConfigurationRootNodeDisplayDescription = "Configure the Sequoia Service.";

        /// <summary>
        /// Identifier for the ServiceConfigurationNode 
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
