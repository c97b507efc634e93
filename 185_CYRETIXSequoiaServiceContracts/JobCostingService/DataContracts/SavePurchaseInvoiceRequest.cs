/*
 * Request message carrying the purchase invoice DTO to save, the same type that the create request
 * carries.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class SavePurchaseInvoiceRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public PurchaseInvoiceDto PurchaseInvoice { get; set; }
	}
}
