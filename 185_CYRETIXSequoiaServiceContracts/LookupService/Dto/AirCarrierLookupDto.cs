/*
 * Air carrier lookup row under protobuf tags 1 to 5: id, code, name, an optional country and an
 * air waybill prefix.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class AirCarrierLookupDto
    {
        [DataMember]
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public string Name { get; set; }

        /// <summary>
        /// Nullable, unlike Id, so a carrier can be sent with no country; a null value is left off
        /// the protobuf stream.
        /// </summary>
        [DataMember]
        [ProtoMember(4)]
        public Guid? CountryId { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public string AirWaybillPrefix { get; set; }
    }
}
