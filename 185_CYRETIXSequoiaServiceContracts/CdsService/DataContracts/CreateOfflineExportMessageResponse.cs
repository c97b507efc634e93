/*
 * Response returning a single entity identifier for an offline export message record.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    public class CreateOfflineExportMessageResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto OfflineExportMessageIdentifier { get; set; }
    }
}
