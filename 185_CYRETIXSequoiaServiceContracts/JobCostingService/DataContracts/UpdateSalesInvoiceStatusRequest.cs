/*
 * Request message naming one sales invoice by entity identifier, together with the status lookup
 * value to set on it, under tags 10 and 20.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class UpdateSalesInvoiceStatusRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto SalesInvoiceIdentifier { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public JobCostingSalesInvoiceStatusLookupDto SaleInvoiceStatus { get; set; }
	}
}
