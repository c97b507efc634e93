/*
 * Response listing WorksheetModifiedDto entries under protobuf tag 10 and data-contract Order 1.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetWorksheetsModifiedWithinDateRangeResponse
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public List<WorksheetModifiedDto> ModifiedWorksheets { get; set; } 
        #endregion

        #region Constructors
        /// <summary>
        /// Creates the list up front so a response built with new never holds null here.
        /// Deserialising through DataContractSerializer skips this constructor.
        /// </summary>
        public GetWorksheetsModifiedWithinDateRangeResponse()
        {
            ModifiedWorksheets = new List<WorksheetModifiedDto>();
        }
        #endregion
    }
}
