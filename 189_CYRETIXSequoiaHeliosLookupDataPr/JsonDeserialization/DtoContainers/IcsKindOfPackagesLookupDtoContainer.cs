/*
 * Receives a deserialized lookup response: an integer status code and the kind of packages
 * entries, read from the member named KindOfPackages.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsKindOfPackagesLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsKindOfPackagesLookupDto> KindOfPackages { get; set; }
    }
}
