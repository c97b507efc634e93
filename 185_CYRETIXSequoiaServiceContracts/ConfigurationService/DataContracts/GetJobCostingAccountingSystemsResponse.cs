/*
 * Returns job costing accounting systems as a list under protobuf tag 10.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetJobCostingAccountingSystemsResponse
    {

        /// <summary>
        /// Starts with an empty list, so a new response reports zero systems instead of null until
        /// items are added.
        /// </summary>
        public GetJobCostingAccountingSystemsResponse()
        {
            JobCostingAccountingSystems = new List<JobCostingAccountingSystemDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<JobCostingAccountingSystemDto> JobCostingAccountingSystems { get; set; }
    }
}
