/*
 * Request for CTC country code lookups, with a single optional filter field.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCtcCountryCodeLookupsRequest
    {
        /// <summary>
        /// Filter criteria under protobuf tag 10; when left null, nothing is written for it on the
        /// wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
}
