/*
 * Receives a deserialized lookup response: an integer status code and the data element condition
 * entries, read from the member named CtcDataElementConditions.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcDataElementConditionLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcDataElementConditionLookupDto> CtcDataElementConditions { get; set; }
    }
}
