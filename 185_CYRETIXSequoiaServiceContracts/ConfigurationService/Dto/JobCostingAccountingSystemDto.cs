/*
 * Identifies an accounting system by Guid, code and description; besides its WCF data contract and
 * protobuf-net attributes it is marked [Serializable], so serializers that need that attribute
 * accept it too.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Common.Domain;
    using ProtoBuf;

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
