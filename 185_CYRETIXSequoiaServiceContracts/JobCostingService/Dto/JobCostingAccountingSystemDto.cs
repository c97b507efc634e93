/*
 * Identifies an accounting system by id, code and description for job costing configuration.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Serializable also allows runtime binary serialization besides the two contract serializers.
    /// </summary>
    [Serializable]
    [DataContract]
    [ProtoContract]
    public class JobCostingAccountingSystemDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid AccountingSystemId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }    
    }
}
