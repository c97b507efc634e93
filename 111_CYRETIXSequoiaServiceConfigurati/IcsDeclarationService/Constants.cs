/*
 * GUIDs and display strings for the ICS Declaration extension: the snap-in identity, name and
 * description, the published node GUID and the shared service configuration node GUID.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.IcsDeclarationService
{
	public class Constants
	{
		/// <summary>
		/// This is the Sequoia Root Node ID.
		/// </summary>
		public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

		public const string IcsServiceRootNodeId = "{091492E8-9253-4ABF-AED3-F43217179364}";
		public const string IcsServiceRootNodeDisplayName = "ICS Declaration Service Configuration";
		public const string IcsServiceRootNodeDisplayDescription = "Configure the Sequoia ICS Declaration Service.";

		/// <summary>
		/// Node type GUID, kept distinct from the snap-in identity GUID above.
		/// </summary>
		public const string IcsServiceConfigurationNodeId = "{04DA15EE-AC12-4BB6-9A9E-1856D50C2FC1}";

		// Reusable nodes
		public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"; 
	}
}
