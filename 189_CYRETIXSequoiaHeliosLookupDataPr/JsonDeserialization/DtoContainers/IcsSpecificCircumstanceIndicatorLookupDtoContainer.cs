/*
 * Receives a deserialized lookup response: an integer status code and the specific circumstance
 * indicator entries, read from the member named SpecificCircumstanceIndicators.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsSpecificCircumstanceIndicatorLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsSpecificCircumstanceIndicatorLookupDto> SpecificCircumstanceIndicators { get; set; }
    }
}
