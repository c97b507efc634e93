/*
 * Receives a deserialized lookup response: an integer status code and the container packed status
 * entries, read from the member named IcsContainerPackedStatuses.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsContainerPackedStatusLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsContainerPackedStatusLookupDto> IcsContainerPackedStatuses { get; set; }
    }
}
