/*
 * Request listing the identifiers of the imported external removal rows to process, sent as
 * protobuf field 10; the list is not initialized, so it stays null until set.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ProcessImportedRemovalRowsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> ExternalRemovalRowIdentifiers { get; set; } 
    }
}
