/*
 * Request to generate a delivery note from a DeliveryNoteDto and a role type key. The response has
 * no members, so a reply arriving is the whole result.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GenerateDeliveryNoteRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public DeliveryNoteDto DeliveryNote { get; set; }
        /// <summary>
        /// Tag 20 follows the note's tag 10; both numbers are protobuf wire keys.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string RoleTypeKey { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GenerateDeliveryNoteResponse
    {
    }        
}
