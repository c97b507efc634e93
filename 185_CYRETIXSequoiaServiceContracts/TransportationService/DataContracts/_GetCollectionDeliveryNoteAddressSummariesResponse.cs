/*
 * Reply that lists collection and delivery note address summaries for a query. The constructor
 * creates the list empty, so a newly built reply holds a usable, non-null collection even when
 * nothing matches.
 */
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCollectionDeliveryNoteAddressSummariesResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<CollectionDeliveryNoteAddressSummaryDto> CollectionDeliveryNoteAddressSummaryList { get; set; }

        public GetCollectionDeliveryNoteAddressSummariesResponse()
        {
            CollectionDeliveryNoteAddressSummaryList = new List<CollectionDeliveryNoteAddressSummaryDto>();
        }
    }
}
