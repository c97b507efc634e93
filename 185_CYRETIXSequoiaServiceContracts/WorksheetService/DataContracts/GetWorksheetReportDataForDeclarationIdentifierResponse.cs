/*
 * Response holding a list of WorksheetReportDataDto rows, serialised by member Order for data
 * contracts and by tag 10 for protobuf-net.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetWorksheetReportDataForDeclarationIdentifierResponse
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public List<WorksheetReportDataDto> WorksheetReportDataRows { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// An empty list from the start lets code that builds the response append rows without a
        /// null check.
        /// </summary>
        public GetWorksheetReportDataForDeclarationIdentifierResponse()
        {
            WorksheetReportDataRows = new List<WorksheetReportDataDto>();
        }
        #endregion
    }
}
