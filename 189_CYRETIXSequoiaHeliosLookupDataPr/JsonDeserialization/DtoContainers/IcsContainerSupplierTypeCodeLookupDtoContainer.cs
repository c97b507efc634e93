/*
 * Receives a deserialized lookup response: an integer status code and the container supplier type
 * entries, read from the member named ContainerSupplierTypeCodes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsContainerSupplierTypeCodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsContainerSupplierTypeCodeLookupDto> ContainerSupplierTypeCodes { get; set; }
    }
}
