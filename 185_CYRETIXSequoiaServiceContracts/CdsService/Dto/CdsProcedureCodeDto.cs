/*
 * Holds one additional procedure code with its position, as an element of a declaration item's
 * AdditionalProcedureCodes list.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsProcedureCodeDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public Guid CdsProcedureCodeId { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public string Code { get; set; }

        /// <summary>
        /// Order defaults to 0; nothing in the class keeps it unique.
        /// </summary>
        [DataMember]
        [ProtoMember( 30 )]
        public int Order { get; set; }
    }
}
