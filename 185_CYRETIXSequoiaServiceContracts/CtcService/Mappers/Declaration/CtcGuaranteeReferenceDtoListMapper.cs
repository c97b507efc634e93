using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    public static class CtcGuaranteeReferenceDtoListMapper
    {
        public static List<CtcGuaranteeReferenceDto> ToDto(this List<ICtcGuaranteeReference> domainList)
        {
            // Null and empty inputs both return a new empty list, so callers never receive null
            // from this method.
            if (domainList == null || !domainList.Any())
                return new List<CtcGuaranteeReferenceDto>();

            var publicDtoList = new List<CtcGuaranteeReferenceDto>();

            foreach (var item in domainList)
            {
                // A null element still gets a slot, because the extension call on it returns null
                // instead of throwing.
                publicDtoList.Add(item.ToDto());
            }

            return publicDtoList;
        }

        public static List<ICtcGuaranteeReference> ToDomain(this List<CtcGuaranteeReferenceDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return new List<ICtcGuaranteeReference>();

            var domainList = new List<ICtcGuaranteeReference>();

            foreach (var item in publicDtoList)
            {
                domainList.Add(item.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
