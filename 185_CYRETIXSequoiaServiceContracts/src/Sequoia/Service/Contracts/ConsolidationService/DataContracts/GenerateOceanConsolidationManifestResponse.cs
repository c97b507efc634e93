using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GenerateOceanConsolidationManifestResponse
    {
    }
}
