/*
 * Carries freight status updates for one air waybill: the parent's id and entity type name, the
 * waybill prefix and master number, origin, destination, pieces and an optional weight. It also
 * holds a list of status detail entries, which the constructor starts empty. It is serializable by
 * WCF data contracts or protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract, ProtoContract]
    public class FreightStatusUpdateDto
    {
        [DataMember, ProtoMember(5)]
        public Guid ParentId { get; set; }
        [DataMember, ProtoMember(10)]
        public string ParentEntityType { get; set; }
        [DataMember, ProtoMember(20)]
        public string AirWaybillPrefix { get; set; }
        [DataMember, ProtoMember(30)]
        public string AirWaybillMaster { get; set; }
        [DataMember, ProtoMember(40)]
        public string Origin { get; set; }
        [DataMember, ProtoMember(50)]
        public string Destination { get; set; }
        [DataMember, ProtoMember(60)]
        public int Pieces { get; set; }
        /// <summary>
        /// Weight is a nullable decimal, so an unknown weight stays distinct from zero. Pieces is a
        /// plain int that defaults to 0.
        /// </summary>
        [DataMember, ProtoMember(70)]
        public decimal? Weight { get; set; }
        [DataMember, ProtoMember(80)]
        public IList<FreightStatusUpdateDetailDto> StatusUpdates { get; set; }

        public FreightStatusUpdateDto()
        {
            StatusUpdates = new List<FreightStatusUpdateDetailDto>();
        }
    }
}
