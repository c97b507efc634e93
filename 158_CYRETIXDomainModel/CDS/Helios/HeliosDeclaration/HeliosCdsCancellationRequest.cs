/*
 * Plain data holder for a cancellation request, carrying the local reference number, a reason and
 * the DuplicateMrn value as strings.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration
{
	public class HeliosCdsCancellationRequest
	{
		#region [Properties]
		public string LocalReferenceNumber { get; set; }

		public string Reason { get; set; }

		public string DuplicateMrn { get; set; }
		#endregion
	}
}
