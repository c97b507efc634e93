/*
 * Returns one collection note configuration object as the only thing in the reply, sent as a data
 * member and under protobuf field tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCollectionNoteConfigurationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CollectionNoteConfigurationDto CollectionNoteConfiguration { get; set; }
    }
}
