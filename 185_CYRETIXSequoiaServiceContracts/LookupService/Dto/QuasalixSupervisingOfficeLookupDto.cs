using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the QUASALIX Supervising Office generic lookup entity
    /// <summary>
    [ProtoContract]
    public class QuasalixSupervisingOfficeLookupDto
    {
        /// <summary>
        /// The id of the QUASALIX Supervising Office lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// QUASALIX Supervising Office lookup IsDefault
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool IsDefault { get; set; }

        /// <summary>
        /// QUASALIX Supervising Office lookup CountryIsoCode
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string CountryIsoCode { get; set; }

        /// <summary>
        /// QUASALIX Supervising Office lookup Name
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Name { get; set; }

        /// <summary>
        /// QUASALIX Supervising Office lookup Street
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string Street { get; set; }

        /// <summary>
        /// QUASALIX Supervising Office lookup City
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string City { get; set; }

        /// <summary>
        /// QUASALIX Supervising Office lookup PostCode
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string PostCode { get; set; }
    }
}
