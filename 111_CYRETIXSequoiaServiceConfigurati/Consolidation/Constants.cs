/*
 * Holds the GUID strings and texts used by the Consolidation snap-in and node attributes. They are
 * const because attribute arguments must be compile-time constants.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Consolidation
{
    public class Constants
    {
        public const string SequoiaRootNodeId = @"{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
        public const string ConsolidationServiceRootNodeId = @"{2B8B9B2A-E88E-43D5-BAA4-A922D2CA1BE2}";
        public const string ConsolidationServiceRootNodeDisplayName = @"Consolidation Service Configuration";
        public const string ConsolidationServiceRootNodeDisplayDescription = @"Configure the Sequoia Consolidation Service.";
        /// <summary>
        /// Must equal the NodeType literal on ConsolidationServiceConfigurationNode.
        /// </summary>
        public const string ConsolidationServiceConfigurationNodeId = @"{AE2EC126-E774-4C64-9765-E51E0FDFF6B8}";
        /// <summary>
        /// Parent node type that OnInitialize compares against.
        /// </summary>
        public const string ServiceConfigurationNodeId = @"{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
