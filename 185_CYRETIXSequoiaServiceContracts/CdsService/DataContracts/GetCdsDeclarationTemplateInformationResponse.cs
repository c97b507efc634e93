/*
 * Returns template information entries as a list; the constructor creates it empty so callers can
 * add entries without a null check.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationTemplateInformationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationTemplateInformationDto> CdsDeclarationTemplatesInformation { get; set; }

        public GetCdsDeclarationTemplateInformationResponse()
        {
            // An empty list here means no templates were added, not a missing value.
            CdsDeclarationTemplatesInformation = new List<CdsDeclarationTemplateInformationDto>();
        }
    }
}
