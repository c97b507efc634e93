using System;
using System.Linq;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    /// <summary>
    /// Will be returned from results of CustomsTariffService TariffInformation
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class TariffInformationDto
    {
        /// <summary>
        /// Left unset, this holds DateTime.MinValue.
        /// </summary>
        [DataMember] [ProtoMember(10)] public DateTime VersionDate { get; set; }

        [DataMember] [ProtoMember(20)] public string VersionNumber { get; set; }

        [DataMember] [ProtoMember(30)] public string CopyrightInformation { get; set; }

        [DataMember] [ProtoMember(40)] public string AssemblyVersion { get; set; }

        [DataMember] [ProtoMember(50)] public Boolean Volumes1And3Licensed { get; set; }

    }
}
