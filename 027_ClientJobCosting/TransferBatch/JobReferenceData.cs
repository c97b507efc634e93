/*
 * Holds a job reference string paired with a sale invoice's Guid.
 */
using System;

namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatch
{
	public class JobReferenceData
	{
		public Guid SaleInvoiceId { get; set; }
		public string JobReference { get; set; }
	}
}
