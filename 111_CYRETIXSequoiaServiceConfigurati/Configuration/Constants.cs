/*
 * Constants for the Configuration service extension: the snap-in GUID, name and description, its
 * published node GUID and the GUID of the extended service configuration node.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Configuration
{
	public class Constants
	{
		/// <summary>
		/// This is the Sequoia Root Node ID.
		/// </summary>
		public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

		public const string ConfigurationServiceRootNodeId = "{473E408F-2DB8-48E2-98CE-382403DD7C66}";
		public const string ConfigurationServiceRootNodeDisplayName = "Configuration Service Configuration";
		public const string ConfigurationServiceRootNodeDisplayDescription = "Configure the Sequoia Configuration Service.";

		/// <summary>
		/// Ties PublishesNodeType on the snap-in to NodeType on the node class it creates.
		/// </summary>
		public const string ConfigurationServiceConfigurationNodeId = "{6FBE2962-CA92-491C-882B-7EEF85A89E64}";

		// Reusable nodes
		public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"; 
	}
}
