/*
 * Receives a deserialized lookup response: an integer status code and the identification qualifier
 * entries, read from the member named GoodsLocationQualifiers.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcQualifierOfTheIdentificationLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcQualifierOfTheIdentificationLookupDto> GoodsLocationQualifiers { get; set; }
    }
}
