/*
 * Request linking an FSD declaration, by Guid in field 10, to the unreported CFSP declaration
 * summaries listed in field 20, the same DTO type the declarations-for-FSD response returns.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;
using System;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class LinkFsdToReportedDeclarationsRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid FsdDeclarationId { get; set; }

        [DataMember, ProtoMember(20)]
        public IList<UnreportedCfspDeclarationSummaryDto> UnreportedCfspDeclarationSummaryList { get; set; }
    }
}
