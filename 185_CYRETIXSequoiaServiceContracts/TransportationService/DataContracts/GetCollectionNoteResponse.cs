/*
 * Returns one collection note, using the same CollectionNoteDto shape that
 * UpdateCollectionNoteRequest sends, so field changes affect both calls.
 */
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCollectionNoteResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CollectionNoteDto CollectionNote { get; set; }
    }
}
