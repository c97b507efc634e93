/*
 * Response carrying one declaration template object; it stays null unless the sender sets it.
 */
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationTemplateResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsDeclarationTemplateDto CdsDeclarationTemplate { get; set; }
    }
}
