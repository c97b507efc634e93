/*
 * Request pairing a LocalReferenceNumber string (field 10) with a MessageId Guid (field 20).
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationNotificationHeliosRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public String LocalReferenceNumber { get; set; }

        /// <summary>
        /// Non-nullable, so an unset id is Guid.Empty, not null.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid MessageId { get; set; }
    }
}
