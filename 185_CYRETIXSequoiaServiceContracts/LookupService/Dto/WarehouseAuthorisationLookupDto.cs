/*
 * Carries one warehouse authorisation lookup entry: the authorisation text, warehouse name, a
 * common storage flag and an active date range, serialized by protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class WarehouseAuthorisationLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string WarehouseAuthorisation { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string WarehouseName { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public bool AllowCommonStorage { get; set; }

        /// <summary>
        /// Not nullable, so an unset start reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public DateTime ActiveFromDate { get; set; }

        /// <summary>
        /// Nullable, so a missing end date stays null after a round trip.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public DateTime? ActiveToDate { get; set; }
    }
}
