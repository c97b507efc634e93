/*
 * Carries one code and description pair for a worksheet report row, serializable both as a data
 * contract and as a protobuf message.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportAdditionalInformationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Description { get; set; }
    }
}
