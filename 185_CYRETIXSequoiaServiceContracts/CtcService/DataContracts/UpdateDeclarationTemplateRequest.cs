/*
 * Request carrying the declaration template DTO for an update call, under tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdateDeclarationTemplateRequest
    {
        [DataMember, ProtoMember(10)]
        public CtcDeclarationTemplateDto CtcDeclarationTemplate { get; set; }
    }
}
