using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// Data contract for the FindJobsNotLinkedToShipment service operation result
    /// </summary>
    [ProtoContract, DataContract]
    public class FindJobsNotLinkedToShipmentResponse
    {
        /// <summary>
        /// The result of the service invocation.
        /// </summary>
        [ProtoMember(10), DataMember]
        public FindJobsNotLinkedToShipmentResultDto Result { get; set; }
    }
}
