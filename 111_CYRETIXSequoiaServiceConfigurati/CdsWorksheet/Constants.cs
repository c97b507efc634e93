/*
 * Constants for the CDS Worksheet extension: the snap-in GUID with its display name and
 * description, the published node GUID and the GUID of the node it extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CdsWorksheet
{
	public class Constants
	{
		/// <summary>
		/// This is the Sequoia Root Node ID.
		/// </summary>
		public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

		public const string CdsWorksheetServiceRootNodeId = "{DC877D4A-2555-4D1D-B0F2-C4A6DC032D20}";
		public const string CdsWorksheetServiceRootNodeDisplayName = "CDS Worksheet Service Configuration";
		public const string CdsWorksheetServiceRootNodeDisplayDescription = "Configure the Sequoia CDS Worksheet Service.";

		public const string CdsWorksheetServiceConfigurationNodeId = "{3A9D1AB6-19A0-402C-AA61-A61A833C5E29}";

		// Reusable nodes
		public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"; 
	}
}
