/*
 * Wire form of one unassigned Chief declaration as listed to a caller. It carries the declaration
 * type, the parties, the UCR references, the trader reference, customs status, entry route,
 * creation time and item count.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    [DataContract, ProtoContract]
    public class UnassignedChiefDeclarationDto
    {
        [DataMember, ProtoMember(10)]
        public Guid UnassignedChiefDeclarationId { get; set; }

        [DataMember, ProtoMember(20)]
        public string DeclarationType { get; set; }

        [DataMember, ProtoMember(30)]
        public string ConsignorName { get; set; }

        [DataMember, ProtoMember(40)]
        public string ConsigneeName { get; set; }

        [DataMember, ProtoMember(50)]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Part number of the declaration UCR, kept as its own string beside DeclarationUcr.
        /// </summary>
        [DataMember, ProtoMember(60)]
        public string DeclarationUcrPartNumber { get; set; }

        [DataMember, ProtoMember(70)]
        public string MasterUcr { get; set; }

        [DataMember, ProtoMember(80)]
        public string TraderReference { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset value travels as DateTime.MinValue rather than as
        /// absent.
        /// </summary>
        [DataMember, ProtoMember(90)]
        public DateTime CreatedOn { get; set; }

        [DataMember, ProtoMember(100)]
        public string CustomsStatus { get; set; }

        [DataMember, ProtoMember(110)]
        public string EntryRoute { get; set; }

        /// <summary>
        /// A plain int, so zero and "not set" are indistinguishable on the wire.
        /// </summary>
        [DataMember, ProtoMember(120)]
        public int ItemCount { get; set; }
    }
}
