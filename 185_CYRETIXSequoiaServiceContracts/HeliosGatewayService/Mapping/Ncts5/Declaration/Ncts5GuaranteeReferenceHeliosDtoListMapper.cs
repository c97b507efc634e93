/*
 * Converts lists of guarantee references between the domain interface and the Helios DTO, mapping
 * each element through the single-item extension methods and keeping input order and count. A null
 * or empty domain list gives null toward Helios. A null or empty DTO list gives an empty domain
 * list, so domain callers never receive null from this mapper.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5GuaranteeReferenceHeliosDtoListMapper
	{
		public static List<Ncts5GuaranteeReferenceHeliosDto> ToHeliosContract(this List<ICtcGuaranteeReference> domainList)
        {
			if (domainList == null || !domainList.Any())
            {
				return null;
            }

			var ncts5GuaranteeReferenceHeliosDtonList = new List<Ncts5GuaranteeReferenceHeliosDto>();
			
			foreach (var ncts5GuaranteeReference in domainList)
            {
				ncts5GuaranteeReferenceHeliosDtonList.Add(ncts5GuaranteeReference.ToHeliosContract());
            }

			return ncts5GuaranteeReferenceHeliosDtonList;
        }

		public static List<ICtcGuaranteeReference> ToDomain(this List<Ncts5GuaranteeReferenceHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
			// Allocated before the guard so the empty-input path returns it.
			var ncts5GuaranteeReferenceList = new List<ICtcGuaranteeReference>();

			if (publicDtoList == null || !publicDtoList.Any())
            {
				return ncts5GuaranteeReferenceList;
            }

			foreach (var ncts5GuaranteeReferenceHeliosDto in publicDtoList)
            {
				// Null DTO elements become blank entities, not null entries.
				ncts5GuaranteeReferenceList.Add(ncts5GuaranteeReferenceHeliosDto.ToDomain(domainEntitiesProvider));
            }

			return ncts5GuaranteeReferenceList;
        }
    }
}
