/*
 * Receives a deserialized lookup response: an integer status code and the additional reference
 * type entries, read from the member named AdditionalReferences.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcAdditionalReferenceTypeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcAdditionalReferenceTypeLookupDto> AdditionalReferences { get; set; }
    }
}
