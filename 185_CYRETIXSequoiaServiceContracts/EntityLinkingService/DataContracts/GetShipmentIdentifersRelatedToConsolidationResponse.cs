/*
 * Response message returning every shipment identifier related to one consolidation as a list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract, ProtoContract]
	public class GetShipmentIdentifersRelatedToConsolidationResponse
	{
		public GetShipmentIdentifersRelatedToConsolidationResponse ()
		{
			// Gives a newly constructed response an empty list, so callers adding identifiers need
			// no null check.
			ShipmentIdentifiers = new List<EntityIdentifierDto> ();
		}

		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public IList<EntityIdentifierDto> ShipmentIdentifiers { get; set; }
	}
}
