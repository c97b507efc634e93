/*
 * Wire form of a job not yet assigned, as listed for a safety and security declaration. It gives
 * the job's id, reference, route, customer, package count and parties.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    [DataContract, ProtoContract]
    public class UnassignedJobBySafetyAndSecurityDeclarationDto
    {
        [DataMember, ProtoMember(10)]
        public Guid JobHeaderId { get; set; }

        /// <summary>
        /// The protobuf tags run 10, 30, 40 and upward; tag 20 has no member in this class.
        /// </summary>
        [DataMember, ProtoMember(30)]
        public string JobReference { get; set; }

        [DataMember, ProtoMember(40)]
        public string Origin { get; set; }

        [DataMember, ProtoMember(50)]
        public string Destination { get; set; }

        [DataMember, ProtoMember(60)]
        public string Customer { get; set; }

        /// <summary>
        /// Nullable, so a job with no package count sends null, which stays distinct from zero
        /// packages.
        /// </summary>
        [DataMember, ProtoMember(70)]
        public int? Packages { get; set; }

        [DataMember, ProtoMember(80)]
        public string Consignor { get; set; }

        [DataMember, ProtoMember(90)]
        public string Consignee { get; set; }
    }
}
