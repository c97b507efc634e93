namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Data contract defining request to persist a new item favourite configuration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class StoreItemFavouriteConfigurationForProcessingRequest
    {
        /// <summary>
        /// Constructor to initialise any collections.
        /// </summary>
        public StoreItemFavouriteConfigurationForProcessingRequest()
        {
            this.ItemFavourites = new List<CdsItemFavouriteInformationDto>();
        }

        /// <summary>
        /// Gets or sets the collection of cds item favourite information.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsItemFavouriteInformationDto> ItemFavourites { get; set; }
    }
}
