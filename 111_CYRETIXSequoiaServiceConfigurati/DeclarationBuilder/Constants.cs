/*
 * Holds the GUID strings and display texts that the Declaration Builder snap-in and node
 * attributes refer to. They are const because attribute arguments must be compile-time constants.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.DeclarationBuilder
{
    public class Constants
    {
        public const string SequoiaRootNodeId = @"{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
        /// <summary>
        /// The registration ID passed to SnapInSettings, which is separate from the published node
        /// type.
        /// </summary>
        public const string DeclarationBuilderServiceRootNodeId = @"{A83AAC14-69A0-4E0E-A80E-53C88A034699}";
        public const string DeclarationBuilderServiceRootNodeDisplayName = @"Declaration Builder Service Configuration";
        public const string DeclarationBuilderServiceRootNodeDisplayDescription = @"Configure the Sequoia Declaration Builder Service.";
        /// <summary>
        /// Must equal the NodeType literal on DeclarationBuilderServiceConfigurationNode.
        /// </summary>
        public const string DeclarationBuilderServiceConfigurationNodeId = @"{2576F781-3069-483D-A819-D4EBACE11A63}";
        /// <summary>
        /// Parent node type shared by all the Constants classes; OnInitialize compares against it.
        /// </summary>
        public const string ServiceConfigurationNodeId = @"{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
