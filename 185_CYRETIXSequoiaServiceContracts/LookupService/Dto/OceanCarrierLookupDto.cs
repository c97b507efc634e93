using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the OceanCarrier generic lookup entity
    /// <summary>
    [ProtoContract]
    public class OceanCarrierLookupDto
    {
        /// <summary>
        /// The id of the OceanCarrier lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// OceanCarrier lookup Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// OceanCarrier lookup Name
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Name { get; set; }

        /// <summary>
        /// OceanCarrier lookup CountryId
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid? CountryId { get; set; }
    }
}
