/*
 * Manifest stamping a generation date and listing the available tariff versions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TariffManifestDto
    {
        /// <summary>
        /// A DateTime that stays DateTime.MinValue if never assigned.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public DateTime ManifestGenerationDate { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public List<TariffVersionDto> AvailableVersions { get; set; }

        public TariffManifestDto()
        {
            // Empty list rather than null by default.
            AvailableVersions = new List<TariffVersionDto>();
        }
    }
}
