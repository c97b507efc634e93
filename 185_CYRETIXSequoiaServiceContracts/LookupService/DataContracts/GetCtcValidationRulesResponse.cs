/*
 * Response carrying CTC validation rules; the constructor makes sure the rule list starts empty
 * rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    public class GetCtcValidationRulesResponse
    {
        /// <summary>
        /// Creating the list here lets code that builds the response add rules directly, and lets
        /// readers iterate it without a null check unless it is reassigned.
        /// </summary>
        public GetCtcValidationRulesResponse()
        {
            CtcValidationRules = new List<CtcValidationRulesLookupDto>();
        }
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcValidationRulesLookupDto> CtcValidationRules { get; set; }
    }
}
