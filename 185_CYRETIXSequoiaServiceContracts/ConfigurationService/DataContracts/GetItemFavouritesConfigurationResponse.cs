/*
 * Returns the item favourites configuration as one member, serialised by data contract and under
 * protobuf tag 10. Nothing else is in the reply.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetItemFavouritesConfigurationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public ItemFavouritesConfigurationDto ItemFavouritesConfiguration { get; set; }
    }
}
