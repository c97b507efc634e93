/*
 * Request contract holding one collection note identifier, serializable by DataContractSerializer
 * and protobuf-net.
 */
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest
    {
        /// <summary>
        /// Protobuf field 10; the DataContract element carries the property name, so renames change
        /// the XML.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CollectionNoteIdentifier { get; set; }
    }
}
