/*
 * Holds the GUIDs and text used by the CTC Builder snap-in's attributes.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CtcBuilderService
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}"; //SequoiaMmcRootNode

        /// <summary>
        /// Is passed as the snap-in's own GUID in SnapInSettings, separate from the node type GUIDs
        /// below.
        /// </summary>
        public const string CtcBuilderServiceRootNodeId = "{F88840CC-50CD-4C51-90F1-296FF682DB26}";

        public const string CtcBuilderServiceRootNodeDisplayName = "CTC Builder Service Configuration";

        public const string CtcBuilderServiceRootNodeDisplayDescription = "Configure the Sequoia CTC Builder Service.";

        /// <summary>
        /// Must equal the NodeType attribute on CtcBuilderServiceConfigurationNode.
        /// </summary>
        public const string CtcBuilderServiceConfigurationNodeId = "{136DF2D5-17B0-4CF4-AE16-5EFDE6FE442F}";

        /// <summary>
        /// Is the extended node type, checked again in OnInitialize.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
