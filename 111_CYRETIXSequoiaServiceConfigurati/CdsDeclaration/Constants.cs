/*
 * GUID strings and display text used by this extension's attributes: its snap-in identity, the
 * node type it publishes and the node type it extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CdsDeclaration
{
	public class Constants
	{
		/// <summary>
		/// This is the Sequoia Root Node ID.
		/// </summary>
		public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

		public const string CdsDeclarationServiceRootNodeId = "{22BCB06A-27A4-4B24-A38E-D0189A6F5514}";
		public const string CdsDeclarationServiceRootNodeDisplayName = "CDS Declaration Service Configuration";
		public const string CdsDeclarationServiceRootNodeDisplayDescription = "Configure the Sequoia Cds Declaration Service.";

		/// <summary>
		/// Shared by NodeType on the node class and PublishesNodeType on the snap-in, so both must
		/// stay equal.
		/// </summary>
		public const string CdsDeclarationServiceConfigurationNodeId = "{4B901003-29B5-474C-BF79-4B19E7B7C6DE}";

		// Reusable nodes
		public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"; 
	}
}
