/*
 * Carries the validation rules for Cds declarations as a single string under protobuf tag 10.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationValidationRulesLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string ValidationRules { get; set; }
    }
}
