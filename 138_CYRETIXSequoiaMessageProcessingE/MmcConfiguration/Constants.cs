/*
 * Holds the string identifiers and display text shared by the snap-in's attributes and its runtime
 * checks. The snap-in registers under the root node id and extends only the node whose type
 * matches ServiceConfigurationNodeId.
 */
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.MessageProcessingEngine.Mmc.MmcConfiguration
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// The snap-in's own registration id in SnapInSettings.
        /// </summary>
        public const string MessageProcessingEngineRootNodeId = "{EC7F5DCB-DCBE-42A4-A10B-38333E67E1EC}";
        public const string MessageProcessingEngineRootNodeDisplayName = "Message Processing Engine Configuration";
        public const string MessageProcessingEngineRootNodeDisplayDescription = "Configure the Sequoia Data Repository Service.";
        /// <summary>
        /// Must equal the GUID literal in the NodeType attribute on
        /// MessageProcessingEngineConfigurationNode, which repeats the value rather than
        /// referencing this constant.
        /// </summary>
        public const string MessageProcessingEngineConfigurationNodeId = "{1989EE4D-440E-40E8-96DA-5CAB0C3C7490}";
        /// <summary>
        /// Used both as the ExtendsNodeType target and as the Guid compared against the primary
        /// node's type during initialization.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
