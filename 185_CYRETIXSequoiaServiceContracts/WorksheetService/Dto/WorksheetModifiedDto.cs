/*
 * Serializable notice of a worksheet's reference, identifier and modification time, with protobuf
 * tags 10, 20 and 30 fixing field order on the wire.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class WorksheetModifiedDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public string WorksheetReference { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public Guid WorksheetId { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public DateTime ModifiedOn { get; set; }
    }
}
