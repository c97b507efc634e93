/*
 * Plain property bag implementing IJobCostingTermsOfPaymentData, holding one payment term with its
 * description and validity range.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
	public class JobCostingTermsOfPaymentData : IJobCostingTermsOfPaymentData
	{
		public Guid TermsOfPaymentId { get; set; }
		public string PaymentTerm { get; set; }
		public string Description { get; set; }
		public DateTime ValidFrom { get; set; }
		public DateTime? ValidTo { get; set; }
	}
}
