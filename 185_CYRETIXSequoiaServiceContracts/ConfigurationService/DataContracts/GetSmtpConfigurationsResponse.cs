/*
 * Returns SMTP configurations as a list under protobuf tag 10.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetSmtpConfigurationsResponse
    {
        /// <summary>
        /// Starts the list empty, so a fresh response holds zero configurations rather than null
        /// and can be added to directly.
        /// </summary>
        public GetSmtpConfigurationsResponse()
        {
            SmtpConfigurations = new List<SmtpConfigurationDto> ();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<SmtpConfigurationDto> SmtpConfigurations { get; set; }
    }
}
