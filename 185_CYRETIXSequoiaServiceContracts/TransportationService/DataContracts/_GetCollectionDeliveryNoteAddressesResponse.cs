/*
 * Reply that lists the collection and delivery note addresses for one entity. The constructor
 * starts with an empty list, so a newly built reply with no addresses still exposes a non-null
 * collection.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetCollectionDeliveryNoteAddressesResponse
	{
		[DataMember]
        [ProtoMember(10)]
		public IList<CollectionDeliveryNoteAddressDto> CollectionDeliveryNoteAddresses { get; set;}

		public GetCollectionDeliveryNoteAddressesResponse()
		{
			CollectionDeliveryNoteAddresses = new List<CollectionDeliveryNoteAddressDto>();
		}
	}
}
