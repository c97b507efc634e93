/*
 * One house consignment of a 025 release, between CtcResponse025Dto above and its goods items
 * below, with a sequence number and a release type.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse025HouseConsignmentDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        /// <summary>
        /// Kept as a raw int?, so any number sent passes through unchecked.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public int? ReleaseType { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public List<CtcResponse025HouseConsignmentItemDto> Items { get; set; } = new List<CtcResponse025HouseConsignmentItemDto>();
    }
}
