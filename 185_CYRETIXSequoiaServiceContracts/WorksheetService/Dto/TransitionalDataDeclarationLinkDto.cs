/*
 * Serializable link from a built-up declaration to the worksheet row items it was assembled from.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    #region using

    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using DeclarationService.Dto;
    using ProtoBuf;

    #endregion

    [DataContract]
    [ProtoContract]
    public class TransitionalDataDeclarationLinkDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public GbDeclarationDto BuiltUpDeclaration { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public IList<WorksheetRowItemDto> TransitionalData { get; set; }

        /// <summary>
        /// Starts TransitionalData as an empty list so callers can Add without a null check;
        /// protobuf tags 10 and 20 must stay stable for existing payloads.
        /// </summary>
        public TransitionalDataDeclarationLinkDto()
        {
            TransitionalData = new List<WorksheetRowItemDto>();
        }
    }
}
