/*
 * Defines the data contract for a save request that wraps one item favourite together with a save
 * context enum value.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Common.Domain.Enum;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SaveCdsDeclarationItemFavouriteContextDto
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsDeclarationItemFavouriteDto CdsDeclarationItemFavourite { get; set; }

        /// <summary>
        /// SaveContextEnum comes from the common domain enums; protobuf-net writes its numeric
        /// value.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public SaveContextEnum SaveContext { get; set; }
    }
}
