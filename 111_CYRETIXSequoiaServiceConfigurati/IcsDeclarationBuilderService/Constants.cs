/*
 * Holds the GUIDs and text used by the ICS Declaration Builder snap-in's attributes.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.IcsDeclarationBuilderService
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}"; //SequoiaMmcRootNode

        /// <summary>
        /// Serves as the snap-in's own GUID in SnapInSettings, separate from the node type GUIDs.
        /// </summary>
        public const string IcsBuilderServiceRootNodeId = "{13BA0034-B103-4BBA-902B-963BE2AFF272}";

        public const string IcsBuilderServiceRootNodeDisplayName = "ICS Declaration Builder Service Configuration";

        public const string IcsBuilderServiceRootNodeDisplayDescription = "Configure the Sequoia ICS Declaration Builder Service.";

        /// <summary>
        /// Must equal the NodeType attribute on IcsBuilderServiceConfigurationNode.
        /// </summary>
        public const string IcsBuilderServiceConfigurationNodeId = "{150BBC30-30EC-4A79-9C0C-89065E1D3DFC}";

        /// <summary>
        /// Is the extended node type, with the same value as in the other service Constants
        /// classes.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
