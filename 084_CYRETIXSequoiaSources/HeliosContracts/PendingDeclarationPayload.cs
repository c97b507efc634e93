/*
 * Cancel payloads for CDS and MCP declarations: both carry the local reference, duplicate MRN,
 * reason and target system, and only the MCP one adds BadgeCode.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts
{
	public class CancelCdsDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string DuplicateMrn { get; set; }

		public string Reason { get; set; }

		public string TargetCspSystem { get; set; }
	}

	public class CancelMcpDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string DuplicateMrn { get; set; }

		public string Reason { get; set; }

		public string TargetCspSystem { get; set; }

		public string BadgeCode { get; set; }
	}

}
