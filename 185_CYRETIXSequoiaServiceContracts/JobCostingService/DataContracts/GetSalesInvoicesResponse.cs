/*
 * Reply message carrying sales invoice DTOs. The constructor starts the list empty, so callers can
 * enumerate a newly built reply without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetSalesInvoicesResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public IList<SalesInvoiceDto> SalesInvoices { get; set; }

		public GetSalesInvoicesResponse()
		{
			SalesInvoices = new List<SalesInvoiceDto>();
		}
	}
}
