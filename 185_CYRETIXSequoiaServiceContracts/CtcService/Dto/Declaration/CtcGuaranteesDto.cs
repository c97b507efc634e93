/*
 * Groups one guarantee of a declaration: its type, another reference and the list of
 * CtcGuaranteeReferenceDto entries. Each group is held in CtcDeclarationDto.Guarantees.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcGuaranteesDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string GuaranteeType { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string OtherGuaranteeReference { get; set; }

        /// <summary>
        /// Starts empty for new objects, but can arrive null through DataContractSerializer when
        /// the message omits it.
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public List<CtcGuaranteeReferenceDto> GuaranteeReferences { get; set; } = new List<CtcGuaranteeReferenceDto>();
    }
}
