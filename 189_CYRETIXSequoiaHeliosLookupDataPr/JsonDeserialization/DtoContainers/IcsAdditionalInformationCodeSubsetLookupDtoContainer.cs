/*
 * Receives a deserialized lookup response: an integer status code and the code subset entries,
 * read from the lower-case-initial member named additionalInformationCodeSubset.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsAdditionalInformationCodeSubsetLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsAdditionalInformationCodeSubsetLookupDto> additionalInformationCodeSubset { get; set; }
    }
}
