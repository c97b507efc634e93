/*
 * Request and response pair for listing collection and delivery note summaries under one parent
 * entity. Each member has both a WCF data member mark and a protobuf tag, so either serializer can
 * carry these messages.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCollectionDeliveryNotesRequest
    {
        /// <summary>
        /// Names the parent whose notes are listed. Tag 10 is the protobuf wire key and has to stay
        /// fixed for both ends to agree.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ParentIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCollectionDeliveryNotesResponse
    {
        /// <summary>
        /// No constructor sets this list, so either side can see null here.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CollectionDeliveryNoteSummaryDto> CollectionDeliveryNoteSummaries { get; set; }
    }        
}
