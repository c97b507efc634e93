/*
 * Receives a deserialized lookup response: an integer status code and the customs office entries,
 * read from the member named CustomsOffices.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsCustomsOfficeOfFirstEntryLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsCustomsOfficeOfFirstEntryLookupDto> CustomsOffices { get; set; }
    }
}
