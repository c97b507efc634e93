/*
 * Reply listing failed validation messages as strings. The constructor sets the list to an empty
 * list rather than leaving it null.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class CanDeletePurchaseInvoiceResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public IList<string> FailedValidationResults { get; set; }

		public CanDeletePurchaseInvoiceResponse()
		{
			FailedValidationResults = new List<string>();
		}
	}
}
