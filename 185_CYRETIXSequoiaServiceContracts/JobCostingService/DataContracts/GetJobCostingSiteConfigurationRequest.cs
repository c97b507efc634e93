/*
 * Request for the job costing configuration of one site, which it names by an entity identifier
 * under DataContract name SiteIdentifier and protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetJobCostingSiteConfigurationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto SiteIdentifier { get; set; }
    }
}
