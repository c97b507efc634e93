/*
 * Receives a deserialized lookup response: an integer status code and the country code entries,
 * read from the member named CountryCodes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcCountryCodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcCountryCodeLookupDto> CountryCodes { get; set; }
    }
}
