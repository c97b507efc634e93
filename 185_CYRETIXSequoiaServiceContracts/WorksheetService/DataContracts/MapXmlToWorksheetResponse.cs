/*
 * Response returning a WorksheetHeaderDto, named Worksheet, under tag 10 and Order 1; it is null
 * unless set.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class MapXmlToWorksheetResponse
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public WorksheetHeaderDto Worksheet { get; set; }
        #endregion

        #region Constructors
        #endregion
    }
}
