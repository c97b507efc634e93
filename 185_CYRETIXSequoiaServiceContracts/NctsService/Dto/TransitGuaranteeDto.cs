/*
 * Describes one transit guarantee: its reference, validity dates and profile description, a flag
 * for adding it to an NCTS declaration, and a list of dated amounts in TransitGuaranteeAmountDto.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TransitGuaranteeDto
    {
        /// <summary>
        /// Amounts starts as an empty list so dated amounts can be added to a newly built guarantee
        /// without a null check.
        /// </summary>
        public TransitGuaranteeDto()
        {
            Amounts = new List<TransitGuaranteeAmountDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid TransitGuaranteeId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string GuaranteeReference { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public DateTime? ValidTo { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public IList<TransitGuaranteeAmountDto> Amounts { get; set; }

        /// <summary>
        /// AddGuaranteeToNctsDeclaration is a plain bool, so an unset value arrives as false.
        /// </summary>
        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public bool AddGuaranteeToNctsDeclaration { get; set; }

        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public string ProfileDescription { get; set; }
    }
}
