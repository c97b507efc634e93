/*
 * Serializable list of worksheet rows returned after organising.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    #region using

    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    #endregion

    [DataContract]
    [ProtoContract]
    public class OrganisedRowsDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public List<WorksheetRowDto> OrganisedRows { get; set; }

        /// <summary>
        /// The list starts empty rather than null, but DataContractSerializer does not run
        /// constructors, so a payload without the member can still deserialize to null.
        /// </summary>
        public OrganisedRowsDto()
        {
            OrganisedRows = new List<WorksheetRowDto>();
        }
    }
}
