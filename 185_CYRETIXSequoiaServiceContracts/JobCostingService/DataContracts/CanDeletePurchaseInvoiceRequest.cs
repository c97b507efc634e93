/*
 * Request message naming, by entity identifier, the purchase invoice whose deletion is being
 * checked.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class CanDeletePurchaseInvoiceRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto PurchaseInvoiceIdentifier { get; set; }
	}
}
