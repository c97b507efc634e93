/*
 * Receives a deserialized lookup response: an integer status code and the container size and type
 * entries, read from the member named IcsContainerSizeAndTypeIdentifications.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsContainerSizeAndTypeIdentificationLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsContainerSizeAndTypeIdentificationLookupDto> IcsContainerSizeAndTypeIdentifications { get; set; }
    }
}
