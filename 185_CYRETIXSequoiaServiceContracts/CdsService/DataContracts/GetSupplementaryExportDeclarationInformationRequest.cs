/*
 * Request naming one job by entity identifier, marked for DataContract and protobuf-net
 * serialization.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetSupplementaryExportDeclarationInformationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }
}
