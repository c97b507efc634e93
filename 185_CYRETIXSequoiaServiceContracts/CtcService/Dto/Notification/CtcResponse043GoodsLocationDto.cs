/*
 * Holds one goods location as plain strings that both DataContractSerializer and protobuf-net can
 * serialize; CtcResponseIncidentsDto reuses it as the Location of each incident.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse043GoodsLocationDto
    {
        [DataMember]
        [ProtoMember(100)]
        public String IdentificationQualifier { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String UNLocode { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String Country { get; set; }
        /// <summary>
        /// Latitude and longitude are kept as text, so this class checks no numeric format or
        /// range, and the reader has to parse them.
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public String Latitude { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public String Longitude { get; set; }
        [DataMember]
        [ProtoMember(600)]
        public String AddressStreet { get; set; }
        [DataMember]
        [ProtoMember(700)]
        public String AddressPostCode { get; set; }
        [DataMember]
        [ProtoMember(800)]
        public String AddressCity { get; set; }
    }
}
