/*
 * Identifies the transport used, by a nullable numeric type, a country and an identifier string.
 * It is nested in the status notification payload.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TransportDetailsDto
    {
        [DataMember]
        [ProtoMember(10)]
        public int? Type { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string TransportCountry { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string TransportId { get; set; }
    }
}
