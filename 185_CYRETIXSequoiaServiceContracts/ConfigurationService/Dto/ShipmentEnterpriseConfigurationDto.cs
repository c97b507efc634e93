/*
 * Carries enterprise shipment settings for WCF and protobuf-net: whether a job reference defaults
 * as the house reference, an optional reference length and a padding character.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ShipmentEnterpriseConfigurationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ShipmentEnterpriseConfigurationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public bool DefaultJobReferenceAsHouseReference { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int? LengthOfJobReference { get; set; }

        /// <summary>
        /// A string, not a char, so the contract allows empty or multi-character values.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string PaddingCharacter { get; set; }
    }
}
