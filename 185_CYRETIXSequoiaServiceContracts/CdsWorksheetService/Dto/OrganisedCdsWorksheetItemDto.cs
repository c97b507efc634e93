/*
 * A numbered item that holds the worksheet rows assigned to it. The constructor starts the row
 * list empty, so an item has zero rows until some are added.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class OrganisedCdsWorksheetItemDto
    {
        [ProtoMember(10)]
        [DataMember]
        public int ItemNumber { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public IList<CdsWorksheetRowDto> Rows { get; set; }

        public OrganisedCdsWorksheetItemDto()
        {
            Rows = new List<CdsWorksheetRowDto>();
        }
    }
}
