/*
 * Fault detail carrying purchase invoice validation messages as strings, with the list started
 * empty in the constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	public class PurchaseInvoiceValidationFault
	{
		[DataMember]
		public IList<string> ValidationErrors { get; set; }

		public PurchaseInvoiceValidationFault()
		{
			ValidationErrors = new List<string>();
		}
	}
}
