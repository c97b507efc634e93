/*
 * Defines the data contract for the item favourites settings: an on/off switch and a list of
 * per-property configuration items.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ItemFavouritesConfigurationDto
    {
        /// <summary>
        /// Stored separately from ConfigurationItems, so items may be present while this flag is
        /// false.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public bool UseItemFavourites { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public IList<ItemFavouritesConfigurationItemDto> ConfigurationItems { get; set; }

        /// <summary>
        /// Starts ConfigurationItems as an empty list for newly built instances.
        /// </summary>
        public ItemFavouritesConfigurationDto()
        {
            ConfigurationItems = new List<ItemFavouritesConfigurationItemDto>();
        }
    }
}
