using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts
{
    /// <summary>
    /// This is the request object that is used when attempting to delete a Data Warehouse CDS Declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteDataWarehouseCdsDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }
    }
}
