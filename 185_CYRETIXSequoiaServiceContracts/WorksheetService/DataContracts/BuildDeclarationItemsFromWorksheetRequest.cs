/*
 * Request message that pairs one GbDeclarationDto with a list of organised worksheet row groups.
 * It serialises through DataContractSerializer by member Order and through protobuf-net by tags 10
 * and 20.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class BuildDeclarationItemsFromWorksheetRequest
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public GbDeclarationDto Declaration { get; set; }

        [DataMember(Order = 2)]
        [ProtoMember(20, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public List<OrganisedRowsDto> OrganisedWorksheetRows { get; set; }
        #endregion

        #region Constructors
        public BuildDeclarationItemsFromWorksheetRequest()
        {
            // Starts the list empty, so a request built with new can take rows at once.
            // DataContractSerializer does not run constructors when it deserialises, so on that
            // path the list can be null.
            OrganisedWorksheetRows = new List<OrganisedRowsDto>();
        }
        #endregion
    }
}
