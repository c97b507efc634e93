/*
 * Pairs one worksheet row with a KeepSeparate flag. The row is held by reference and has no
 * default, so it is null until it is set.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [ProtoContract]
    [DataContract]
    public class OrganisableCdsWorksheetRowDto
    {
        public OrganisableCdsWorksheetRowDto()
        {
            // default constructor required for serialization
        }

        [ProtoMember(10)]
        [DataMember]
        public bool KeepSeparate { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public CdsWorksheetRowDto Row { get; set; }
    }
}
