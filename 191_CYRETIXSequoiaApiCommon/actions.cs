/*
 * Holds fixed node identifiers and display text as const strings. The compiler copies these values
 * into each caller, so a change reaches other assemblies only after they are rebuilt.
 */
namespace CYRETIX.Sequoia.Api.Common {

    public class Constants {

        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
        public const string ApiServiceRootNodeId = "{3E2C18D3-C0D7-4BF6-BB59-A09400843E78}";
        public const string ApiServiceRootNodeDisplayName = "Sequoia API Configuration";
        public const string ApiServiceRootNodeDisplayDescription = "Configure the Sequoia API.";
        public const string ApiServiceConfigurationNodeId = "{6D138E76-82E7-4743-A838-7AAC62C062FF}";
    }
}
