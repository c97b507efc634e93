/*
 * Holds the node-type GUID strings and display text that the snap-in attributes, its
 * initialization check and the configuration node all share, so they refer to the same
 * identifiers.
 */
namespace CYRETIX.Sequoia.Api.IntermediaryService.Configuration
{
    public class Constants
    {
        /// <summary>
        /// The snap-in extends this node type and only acts when its primary node has it.
        /// </summary>
        public const string ApiServiceConfigurationNodeId = "{79375DF1-2A40-4F13-B861-A094008F18C5}";

        public const string ApiIntermediaryServiceRootNodeId = "{CA19299E-15C6-4CC9-AADF-A094008FF57F}";

        public const string ApiIntermediaryServiceRootNodeDisplayName = "Sequoia API Intermediary Configuration";

        public const string ApiIntermediaryServiceRootNodeDisplayDescription = "Configure the Sequoia API Intermediary.";

        public const string ApiIntermediaryServiceConfigurationNodeId = "{9E5CA2CE-05C1-4F4E-9225-A094008F45FE}";
    }
}
