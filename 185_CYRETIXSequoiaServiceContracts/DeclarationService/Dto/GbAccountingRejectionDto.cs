/*
 * Describes one accounting rejection: a rejection type with code and description, a rejection code
 * and description, an optional amount, and reference strings for turn, payment and deferment
 * details.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbAccountingRejectionDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid AccountingRejectionId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string AccountingRejectionTypeCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string AccountingRejectionTypeDescription { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Code { get; set; }

        /// <summary>
        /// Tag 45 sits between 40 and 50; renumbering any tag breaks decoding of data written with
        /// the old numbers.
        /// </summary>
        [DataMember]
        [ProtoMember(45)]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a rejection without an amount is null rather than 0.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public decimal? Amount { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Turn { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string FasEpuNumber { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string SecurityReference { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string DefermentPrefix { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string DefermentNumber { get; set; }
    }
}
