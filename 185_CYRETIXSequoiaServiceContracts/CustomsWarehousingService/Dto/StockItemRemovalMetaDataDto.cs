/*
 * Carries two EntityIdentifierDto values, one for a stock removal and one for its stock header, so
 * both can be passed together. They are serialised as nested members under tags 10 and 20.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class RemovalMetaDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto StockRemovalIdentifier { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto StockHeaderIdentifier { get; set; }
    }
}
