/*
 * Response carrying one TransitionalDataDeclarationLinkDto under protobuf tag 10; with no
 * constructor, it stays null until set.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class BuildDeclarationItemsFromWorksheetResponse
    {
        #region Properties
        /// <summary>
        /// Order 1 and tag 10 identify this member on the wire, so keep both if the property is
        /// renamed.
        /// </summary>
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public TransitionalDataDeclarationLinkDto TransitionalDataDeclarationLink { get; set; }
        #endregion

        #region Constructors
        #endregion
    }
}
