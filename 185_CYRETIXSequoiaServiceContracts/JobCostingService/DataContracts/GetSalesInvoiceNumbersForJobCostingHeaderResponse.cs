/*
 * Reply message listing sales invoice numbers as strings. The constructor sets an empty list, so a
 * newly built reply holds an empty list rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetSalesInvoiceNumbersForJobCostingHeaderResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public IList<string> SalesInvoiceNumbers { get; set; }

		public GetSalesInvoiceNumbersForJobCostingHeaderResponse()
		{
			SalesInvoiceNumbers = new List<string>();
		}
	}
}
