using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the Sale Status generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class SaleStatusLookupDto
    {
        /// <summary>
        /// The id of the Sale Status lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Sale Status lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Description { get; set; }
    }
}
