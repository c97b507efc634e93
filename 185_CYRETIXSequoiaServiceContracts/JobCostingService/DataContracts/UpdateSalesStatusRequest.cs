/*
 * Request message applying one sale status lookup to a list of sales named by entity identifiers.
 * The list starts empty, so a request nobody fills in names no sales.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class UpdateSalesStatusRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public IList<EntityIdentifierDto> SalesIdentifiers { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public SaleStatusLookupDto SaleStatus { get; set; }

		public UpdateSalesStatusRequest()
		{
			SalesIdentifiers = new List<EntityIdentifierDto>();
		}
	}
}
