/*
 * Reply message returning the saved invoice as a DTO. Its member name differs from the request's,
 * and that matters because data-contract wire names follow member names.
 */
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class SaveSalesInvoiceResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public SalesInvoiceDto SavedSalesInvoice { get; set; }
	}
}
