/*
 * Converts lists of seals between ICtcSeal entities and Ncts5SealHeliosDto objects by calling the
 * single-seal mapper for each element, keeping order. A null or empty list maps to null, not to an
 * empty list.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5SealHeliosDtoListMapper
    {
        public static List<Ncts5SealHeliosDto> ToHeliosContract(this List<ICtcSeal> domainList)
        {
            // Null elements are kept as null entries, because the single-seal mapper returns null
            // for null. For example, [seal A, null, seal B] becomes [DTO A, null, DTO B].
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var result = new List<Ncts5SealHeliosDto>();

            foreach (var domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        /// <summary>
        /// Each DTO becomes a fresh entity from the provider. The output list is new, so the input
        /// list is not modified.
        /// </summary>
        public static List<ICtcSeal> ToDomain(this List<Ncts5SealHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var result = new List<ICtcSeal>();

            foreach (var publicDto in publicDtoList)
            {
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
