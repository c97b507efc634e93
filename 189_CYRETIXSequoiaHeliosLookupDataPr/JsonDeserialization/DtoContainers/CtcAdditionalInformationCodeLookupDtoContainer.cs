/*
 * Receives a deserialized lookup response: an integer status code and the additional information
 * code entries, read from the member named AdditionalInformationCodes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcAdditionalInformationCodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcAdditionalInformationCodeLookupDto> AdditionalInformationCodes { get; set; }
    }
}
