/*
 * Returns offline declaration information entries as a concrete List, created empty by the
 * constructor so it can be filled without a null check.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsOfflineDeclarationInformationResponse 
    {
        [DataMember]
        [ProtoMember(10)]
        public List<CdsOfflineDeclarationInformationDto> CdsDeclarationInformationList { get; set; }


        public GetCdsOfflineDeclarationInformationResponse()
            : base()
        {
            // Created empty so an unfilled response serializes zero entries when built through
            // this constructor.
            CdsDeclarationInformationList = new List<CdsOfflineDeclarationInformationDto>();
        }
    }
}
