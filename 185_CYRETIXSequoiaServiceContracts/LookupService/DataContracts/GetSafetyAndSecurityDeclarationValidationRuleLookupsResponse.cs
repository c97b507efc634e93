/*
 * Response carrying safety and security declaration validation rules; its constructor makes sure
 * the list starts empty rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    public class GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse
    {
        /// <summary>
        /// Creating the list up front lets the producer append rules one by one, and lets consumers
        /// loop over the result without a null check.
        /// </summary>
        public GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse()
        {
            SafetyAndSecurityDeclarationValidationRules = new List<SafetyAndSecurityDeclarationValidationRulesLookupDto>();
        }
        /// <summary>
        /// The guarantee holds only until someone assigns null through this setter, since nothing
        /// else guards the value.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<SafetyAndSecurityDeclarationValidationRulesLookupDto> SafetyAndSecurityDeclarationValidationRules { get; set; }
    }
}
