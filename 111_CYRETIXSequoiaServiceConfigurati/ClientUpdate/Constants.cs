/*
 * Identity and node-type constants for the Client Update extension, read by SnapInSettings,
 * ExtendsNodeType, PublishesNodeType and NodeType.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.ClientUpdate
{
	public class Constants
	{
		/// <summary>
		/// This is the Sequoia Root Node ID.
		/// </summary>
		public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

		/// <summary>
		/// Snap-in GUID given to SnapInSettings; changing it changes the identity under which the
		/// snap-in is registered.
		/// </summary>
		public const string ClientUpdateServiceRootNodeId = "{D05A149C-2AA0-454A-BEB1-985DE65AE431}";
		public const string ClientUpdateServiceRootNodeDisplayName = "Client Update Service Configuration";
		public const string ClientUpdateServiceRootNodeDisplayDescription = "Configure the Sequoia Client Update Service.";

		public const string ClientUpdateServiceConfigurationNodeId = "{8C34580A-336F-4FBF-8D76-22DABFE548FB}"; 
		
		// Reusable nodes
		public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"; 
	}
}
