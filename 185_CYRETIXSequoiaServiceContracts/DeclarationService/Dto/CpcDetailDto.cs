/*
 * Gathers what is attached to one CPC code: its lookup entry plus lists of measures, statement
 * entries and excluded payment methods, each list element being another DTO from this namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CpcDetailDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CpcDetailDtoId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public CpcCodeLookupDto CpcCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public IList<CpcMeasureDto> CpcMeasures { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public IList<CpcAiStatementDto> CpcAiStatements { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public IList<ExcludedMethodOfPaymentDto> ExcludedMethodOfPayments { get; set; }

        /// <summary>
        /// Starts every list empty so callers can add items without null checks;
        /// DataContractSerializer builds objects without running constructors, so a payload lacking
        /// a list can still leave it null.
        /// </summary>
        public CpcDetailDto()
        {
            CpcMeasures = new List<CpcMeasureDto>();
            CpcAiStatements = new List<CpcAiStatementDto>();
            ExcludedMethodOfPayments = new List<ExcludedMethodOfPaymentDto>();
        }
    }
}
