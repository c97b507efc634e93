/*
 * Request for collection and delivery note address summaries, driven by the generic query object
 * sent as protobuf field 10.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCollectionDeliveryNoteAddressSummariesRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto SequoiaQuery { get; set; }
    }
}
