using System;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.ConfigurationRootNode
{
    /// <summary>
    /// Configuration root node.
    /// </summary>
    [Serializable]
    [NodeType("595F53DC-2244-496C-8530-443A916E34FB")]
    [CLSCompliant(false)]
    public class ConfigurationRootNode : ScopeNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationRootNode"/> class.
        /// </summary>
        public ConfigurationRootNode()
        {
            DisplayName = ConfigurationRootNodeConstants.DisplayName;

            // Set the indices 
            ImageIndex = 0;
            SelectedImageIndex = 0;
        }
    }

    /// <summary>
    /// Constants that is used in the Configuration Root Node.
    /// </summary>
    public class ConfigurationRootNodeConstants
    {
        /// <summary>
        /// The caption/text for the ConfigurationRootNode.
        /// </summary>
        public const string DisplayName = "Sequoia Enterprise Configuration";

        /// <summary>
        /// The Configuration Root Node Identifier
        /// </summary>
        public const string ConfigurationRootNodeIdentifier = @"595F53DC-2244-496C-8530-443A916E34FB";

        /// <summary>
        /// The Configuration Snap-in Identifier
        /// </summary>
        public const string ConfigurationSnapInIdentifier = @"D2CEDB77-F6D7-4761-B037-9D26D4B10EFA";

        /// <summary>
        /// The description of the snap-in.
        /// </summary>
        public const string Description = "CYRETIX Sequoia Enterprise Configuration snap in";
    }
}
