/*
 * Serialisable summary of one job header for a Ctc movement: its id, type, reference, origin,
 * destination, and the customer's name and short code.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    [DataContract, ProtoContract]
    public class JobHeaderForCtcMovementDto
    {
        /// <summary>
        /// Only this member is a key; every other member is a plain display string and may be null.
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid JobHeaderId { get; set; }
        [DataMember, ProtoMember(20)]
        public string JobType { get; set; }
        [DataMember, ProtoMember(30)]
        public string JobReference { get; set; }
        [DataMember, ProtoMember(40)]
        public string Origin { get; set; }
        [DataMember, ProtoMember(50)]
        public string Destination { get; set; }
        [DataMember, ProtoMember(60)]
        public string CustomerName { get; set; }
        [DataMember, ProtoMember(70)]
        public string CustomerShortCode { get; set; }
    }
}
