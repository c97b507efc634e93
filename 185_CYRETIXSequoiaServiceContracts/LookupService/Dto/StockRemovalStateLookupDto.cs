using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the StockRemovalState generic lookup entity
    /// <summary>
    [ProtoContract]
    public class StockRemovalStateLookupDto
    {
        /// <summary>
        /// The id of the StockRemovalState lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// StockRemovalState lookup Description
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Description { get; set; }
    }
}
