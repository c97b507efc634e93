/*
 * Returns a consignment security declaration configuration object as its only member, serialised
 * as a data member and under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetConsignmentSecurityDeclarationConfigurationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public ConsignmentSecurityDeclarationConfigurationDto ConsignmentSecurityDeclarationConfiguration { get; set; }
    }
}
