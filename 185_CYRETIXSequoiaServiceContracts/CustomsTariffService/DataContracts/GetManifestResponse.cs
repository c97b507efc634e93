using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// GetManifest service response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetManifestResponse
    {
        /// <summary>
        /// Gets or sets the tariff manifest.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public TariffManifestDto Manifest { get; set; }
    }
}
