/*
 * GUIDs and display strings used by the attributes on the CTC extension's snap-in and node.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CtcService
{
	public class Constants
	{
		/// <summary>
		/// This is the Sequoia Root Node ID.
		/// </summary>
		public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

		public const string CtcServiceRootNodeId = "{3B46E9D7-442F-4585-99BB-240EF6653747}";
		public const string CtcServiceRootNodeDisplayName = "CTC Service Configuration";
		public const string CtcServiceRootNodeDisplayDescription = "Configure the Sequoia CTC Service.";

		/// <summary>
		/// Must be equal in NodeType on CtcServiceConfigurationNode and in PublishesNodeType on
		/// CtcServiceConfigurationSnapIn.
		/// </summary>
		public const string CtcServiceConfigurationNodeId = "{E2A5A4D3-CC02-4175-9B6D-9AE337514721}";

		// Reusable nodes
		public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"; 
	}
}
