/*
 * Fixed node identifiers, written as braced GUID strings, and display text for the configuration
 * tree. The tree has a Sequoia root, an orchestration root with its name and description, and
 * orchestration and service configuration nodes.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.MmcConfiguration
{
    public static class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string OrchestrationRootNodeId = "{95243973-DA29-47E8-B90F-89A7F248041F}";
        /// <summary>
        /// The name and description shown for the node with OrchestrationRootNodeId.
        /// </summary>
        public const string OrchestrationRootNodeDisplayName = "Orchestration Engine Configuration";
        public const string OrchestrationRootNodeDisplayDescription = "Configure the Sequoia Orchestration Engine.";

        public const string OrchestrationConfigurationNodeId = "{9423ACCB-F8B5-460B-9B7B-151408BAEF31}";

        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
