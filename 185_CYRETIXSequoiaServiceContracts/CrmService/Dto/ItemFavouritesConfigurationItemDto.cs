/*
 * Defines the data contract for one property entry within the item favourites configuration.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ItemFavouritesConfigurationItemDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ItemFavouritesConfigurationItemId { get; set; }

        /// <summary>
        /// PropertyName and PropertyUri are plain strings, and nothing in the contract checks them
        /// against each other.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string PropertyName { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string PropertyUri { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public bool IsStored { get; set; }
    }
}
