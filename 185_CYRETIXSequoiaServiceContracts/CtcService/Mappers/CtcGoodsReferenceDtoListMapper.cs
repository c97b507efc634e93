/*
 * Maps whole lists of goods references between domain and DTO form by running each element through
 * the single-item mappers in CtcGoodsReferenceDtoMapper. Both directions return a new list, never
 * null, with the same count and order as the input.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcGoodsReferenceDtoListMapper
    {
        public static List<CtcGoodsReferenceDto> ToDto(this List<ICtcGoodsReference> domainList)
        {
            // A null input and an empty input both give a new empty list, so callers can iterate
            // the result without a null check.
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcGoodsReferenceDto>();
            }

            List<CtcGoodsReferenceDto> dtoList = new List<CtcGoodsReferenceDto>();

            foreach (var domainObj in domainList)
            {
                // Null elements stay as null entries in the same position, because the single-item
                // mapper returns null for null. For example, [a, null, b] maps to [dtoA, null,
                // dtoB].
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }


        public static List<ICtcGoodsReference> ToDomain(this List<CtcGoodsReferenceDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // With a null or empty list the provider is never used.
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcGoodsReference>();
            }

            List<ICtcGoodsReference> domainObjectList = new List<ICtcGoodsReference>();

            foreach (var dtoObj in publicDtoList)
            {
                domainObjectList.Add(dtoObj.ToDomain(domainEntitiesProvider));
            }

            return domainObjectList;
        }
    }
}
