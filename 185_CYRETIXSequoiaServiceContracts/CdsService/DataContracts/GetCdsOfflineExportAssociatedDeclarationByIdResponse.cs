/*
 * Response carrying one declaration object, which stays null unless the sender assigns it.
 */
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsOfflineExportAssociatedDeclarationByIdResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsDeclarationDto Declaration { get; set; }
    }


}
