/*
 * Receives a deserialized lookup response: an integer status code and the additional information
 * code entries, read from the member named AdditionalInformationCodeDeclarations.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsAdditionalInformationCodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsAdditionalInformationCodeLookupDto> AdditionalInformationCodeDeclarations { get; set; }
    }
}
