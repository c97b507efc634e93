/*
 * Asks for document metadata for a set of entity keys.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDocumentMetaDataRequest
    {
        /// <summary>
        /// The empty starting list lets callers add keys directly; sent with no keys, protobuf
        /// writes nothing for the field.
        /// </summary>
        public GetDocumentMetaDataRequest()
        {
            EntityKeys = new List<EntityIdentifierDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> EntityKeys { get; set; }
    }
}
