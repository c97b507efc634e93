/*
 * Identifiers and display strings for the CDS Declaration Builder extension. They cover the
 * snap-in GUID, name and description in SnapInSettings, the published node GUID and the extended
 * node GUID.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CdsDeclarationBuilder
{
	public class Constants
	{
		/// <summary>
		/// This is the Sequoia Root Node ID.
		/// </summary>
		public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

		public const string CdsDeclarationBuilderServiceRootNodeId = "{35635820-4D1A-4F6E-8ECD-3F967A0834FA}";
		public const string CdsDeclarationBuilderServiceRootNodeDisplayName = "CDS Declaration Builder Service Configuration";
		public const string CdsDeclarationBuilderServiceRootNodeDisplayDescription = "Configure the Sequoia CDS Declaration Builder Service.";

		/// <summary>
		/// Used both by NodeType on the node class and by PublishesNodeType on the snap-in, so the
		/// two stay equal.
		/// </summary>
		public const string CdsDeclarationBuilderServiceConfigurationNodeId = "{A86A8711-2376-434B-9377-A19F73E8D5D9}";

		// Reusable nodes
		public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"; 
	}
}
