/*
 * Serializable pairing of a worksheet row with a KeepSeparate flag, for both DataContract and
 * protobuf-net; ProtoMember tags 10 and 20 fix the protobuf wire layout.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    #region using

    using System.Runtime.Serialization;
    using ProtoBuf;

    #endregion

    [DataContract]
    [ProtoContract]
    public class OrganisableWorksheetRowDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public WorksheetRowDto WorksheetRow { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public bool KeepSeparate { get; set; }
    }
}
