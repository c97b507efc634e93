using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the StockRecordEventType generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class StockRecordEventTypeLookupDto
    {
        /// <summary>
        /// The id of the StockRecordEventType lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid StockRecordEventTypeLookupId { get; set; }

        /// <summary>
        /// StockRecordEventType lookup item code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// StockRecordEventType lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
