/*
 * Request looking up an offline export declaration by its movement reference number string.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsOfflineExportDeclarationByMovementReferenceNumberRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string MovementReferenceNumber { get; set; }
    }
}
