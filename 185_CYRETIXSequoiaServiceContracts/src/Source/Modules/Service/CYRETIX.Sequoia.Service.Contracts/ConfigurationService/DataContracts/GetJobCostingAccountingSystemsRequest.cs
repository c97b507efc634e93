using System.Runtime.Serialization;
using CYRETIX.Common.Domain;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetJobCostingAccountingSystemsRequest
    {
    }
}
