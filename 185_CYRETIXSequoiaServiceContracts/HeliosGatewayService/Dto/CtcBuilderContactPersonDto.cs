/*
 * Holds the contact name, phone number and email that CtcBuilderPartyDto.ContactDetails carries,
 * serialized by DataContract and protobuf-net.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcBuilderContactPersonDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string ContactName { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ContactPhoneNumber { get; set; }
        
        [DataMember]
        [ProtoMember(30)]
        public string ContactEmail { get; set; }
    }
}
