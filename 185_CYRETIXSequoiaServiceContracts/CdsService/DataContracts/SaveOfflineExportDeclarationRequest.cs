/*
 * Request carrying one offline export declaration object to save; it stays null unless set.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveOfflineExportDeclarationRequest 
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsOfflineExportDeclarationDto CdsOfflineExportDeclaration { get; set; }
    }
}
