/*
 * Holds one addition or deduction for a report row: a currency, an optional amount and a code,
 * each exposed to both DataContract and protobuf serializers.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportAdditionsDeductionsDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Currency { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public decimal? Amount { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Code { get; set; }
    }
}
