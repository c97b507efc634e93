/*
 * Request carrying the identifier of the job whose costing header apportioned charge lines are to
 * be removed.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class RemoveJobCostingHeaderApportionedChargeLinesRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }
}
