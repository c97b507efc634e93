/*
 * Asks for one SMTP configuration by name. The name string is its only field, under protobuf tag
 * 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{

    [DataContract]
    [ProtoContract]
    public class GetSmtpConfigurationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string ConfigurationName { get; set; }
    }
}
