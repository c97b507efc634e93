/*
 * Receives a deserialized lookup response: an integer status code and the supervising and
 * presentation office entries, read from the member named SupervisingOffices.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CdsSupervisingAndPresentationOfficeLookupDtoContainer
    {
        public int StatusCode { get; set; }

        public IList<CdsSupervisingAndPresentationOfficeLookupDto> SupervisingOffices { get; set; }
    }
}
