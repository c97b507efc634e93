/*
 * Converts lists of packages between domain and Helios DTO forms, element by element through
 * IcsPackageHeliosDtoMapper; the goods item mapper uses it for its Packages member.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsPackageHeliosDtoListMapper
    {
        public static List<IcsPackageHeliosDto> ToHeliosContract(this List<IIcsPackage> domainList)
        {
            // Null and empty lists both give null, so, for example, a goods item with zero
            // packages sends no package list at all.
            if (domainList == null || (!domainList.Any()))
            {
                return null;
            }

            List<IcsPackageHeliosDto> result = new List<IcsPackageHeliosDto>();

            foreach (IIcsPackage domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        public static List<IIcsPackage> ToDomain(
            this List<IcsPackageHeliosDto> publicDtoList, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || (!publicDtoList.Any()))
            {
                return null;
            }

            List<IIcsPackage> result = new List<IIcsPackage>();

            foreach (IcsPackageHeliosDto publicDto in publicDtoList)
            {
                // Order is kept, and a null DTO entry stays null in the result.
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
