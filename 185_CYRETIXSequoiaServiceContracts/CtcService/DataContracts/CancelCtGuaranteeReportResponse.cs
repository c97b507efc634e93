/*
 * Reply contract with no members, so it serializes to an empty protobuf message and an empty data
 * contract element.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class CancelCtGuaranteeReportResponse
    {
    }
}
