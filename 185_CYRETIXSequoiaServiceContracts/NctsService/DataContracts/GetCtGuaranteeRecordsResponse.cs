/*
 * Response contract that returns a list of guarantee summaries.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class GetCtGuaranteeRecordsResponse
    {
        public GetCtGuaranteeRecordsResponse()
        {
            // Starts empty, so a result with no entries yields an empty list rather than null.
            // protobuf-net runs this constructor when it deserializes, and it writes nothing for
            // an empty list.
            CtGuaranteeSummary = new List<CtGuaranteeSummaryDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<CtGuaranteeSummaryDto> CtGuaranteeSummary { get; set; }
    }
}
