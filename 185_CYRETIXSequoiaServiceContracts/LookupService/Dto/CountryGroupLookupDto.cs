using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class CountryGroupLookupDto
    {
        /// <summary>
        /// The id of Country group lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Country group lookup item CountryGroupName
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string CountryGroupName { get; set; }

        /// <summary>
        /// Country group lookup item IsoCode
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string IsoCode { get; set; }
    }
}
