/*
 * Maps lists of item-level previous documents in both directions by calling
 * Ncts5HouseItemPreviousDocumentHeliosDtoMapper for each element in order. A null or empty list
 * maps to null, not to an empty list, which is how an item with no previous documents ends up with
 * PreviousDocuments == null.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5HouseItemPreviousDocumentHeliosDtoListMapper
    {
        public static System.Collections.Generic.List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDto> ToHeliosContract(this List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseItemPreviousDocument> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDto>();

            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDtoMapper.ToHeliosContract(domainObject));
            }

            return publicDtoList;            
        }

        public static System.Collections.Generic.List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseItemPreviousDocument> ToDomain(this List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDto> publicDtoList, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseItemPreviousDocument>();

            foreach (var publicDto in publicDtoList)
            {
                // A null DTO in the list becomes a null entity entry; the entry is kept, so
                // positions match between input and output.
                domainList.Add(CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }

            return domainList;            
        }
    }
}
