using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    /// <summary>
    /// Data transfer object representing a list item of a <see cref = "SelectDeclarationLinesResponse" />.
    /// The list item corresponds to duty type as per Customs Declaration Service (CDS)
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class TaxLineResponseDto
    {
        #region Properties

        [DataMember]
        [ProtoMember(5)]
        public Guid TaxLineResponseId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public Guid? ItemResponseId { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public Guid? TaxTypeId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public decimal? TaxRevenue { get; set; }

        #endregion
    }
}
