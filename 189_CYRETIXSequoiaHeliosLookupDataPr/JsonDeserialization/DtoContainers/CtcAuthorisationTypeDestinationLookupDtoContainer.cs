/*
 * Receives a deserialized lookup response: an integer status code and the authorisation type
 * destination entries, read from the member named AuthorisationTypeDestination.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcAuthorisationTypeDestinationLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcAuthorisationTypeDestinationLookupDto> AuthorisationTypeDestination { get; set; }
    }
}
