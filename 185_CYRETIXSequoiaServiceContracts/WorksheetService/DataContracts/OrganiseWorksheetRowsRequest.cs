/*
 * Request sending a list of OrganisableWorksheetRowDto rows. The matching response returns
 * OrganisedRowsDto groups instead.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class OrganiseWorksheetRowsRequest
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public List<OrganisableWorksheetRowDto> WorksheetRowsToOrganise { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// The list starts empty, so rows can be added straight after construction with new.
        /// </summary>
        public OrganiseWorksheetRowsRequest()
        {
            WorksheetRowsToOrganise = new List<OrganisableWorksheetRowDto>();
        }
        #endregion
    }
}
