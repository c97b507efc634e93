/*
 * Request naming one declaration by an EntityIdentifierDto under tag 10 and Order 1; with no
 * constructor, the identifier is null until assigned.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetWorksheetReportDataForDeclarationIdentifierRequest
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
        #endregion

        #region Constructors
        #endregion
    }
}
