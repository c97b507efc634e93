using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// Request contract for GetJobsNotAssociatedWithSafetyAndSecurityDeclarations operation
    /// </summary>
    [ProtoContract, DataContract]
    public class GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsRequest
    {
    }
}
