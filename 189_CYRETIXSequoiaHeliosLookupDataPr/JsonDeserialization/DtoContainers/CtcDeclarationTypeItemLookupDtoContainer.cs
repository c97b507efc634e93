/*
 * Receives a deserialized lookup response: an integer status code and the item-level declaration
 * type entries, read from the member named DeclarationTypesItemLevel.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcDeclarationTypeItemLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcDeclarationTypeItemLookupDto> DeclarationTypesItemLevel { get; set; }
    }
}
