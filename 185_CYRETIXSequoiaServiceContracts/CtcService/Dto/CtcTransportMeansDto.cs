/*
 * Identifies one means of transport by position, identification type, identification number and
 * nationality, all of them optional.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcTransportMeansDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        /// <summary>
        /// Unlike the string codes around it, the identification type is a nullable integer.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public int? IdentificationType { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string IdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string Nationality { get; set; }
    }
}
