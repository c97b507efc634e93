namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Data contract defining request to persist a new item favourite configuration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCdsDeclarationItemsFavouritesRequest
    {
        /// <summary>
        /// Constructor to initialise any collections.
        /// </summary>
        public SaveCdsDeclarationItemsFavouritesRequest()
        {
            this.ItemFavourites = new List<SaveCdsDeclarationItemFavouriteContextDto>();
        }
        
        /// <summary>
        /// Gets or sets the account identifier containing the item favourites.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto AccountIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the collection of cds item favourites.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public IList<SaveCdsDeclarationItemFavouriteContextDto> ItemFavourites { get; set; }
    }
}
