/*
 * Returns offline import declarations as a concrete List, created empty in the constructor so an
 * unfilled response holds zero items rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsOfflineImportDeclarationsToUploadToHeliosResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public List<CdsOfflineImportDeclarationDto> CdsOfflineImportDeclarations { get; set; }

        public GetCdsOfflineImportDeclarationsToUploadToHeliosResponse()
        {
            // Callers can add declarations straight away without a null check.
            CdsOfflineImportDeclarations = new List<CdsOfflineImportDeclarationDto>();
        }
    }
}
