/*
 * Converts lists of guarantees between ICtcGuarantees entities and Ncts5GuaranteesHeliosDto
 * objects by mapping each element in turn with its single-item extension. Order is preserved, and
 * a null or empty input gives null in both directions.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5GuaranteesHeliosDtoListMapper
    {
        public static List<Ncts5GuaranteesHeliosDto> ToHeliosContract(this List<ICtcGuarantees> domainList)
        {
            // Otherwise the output has exactly as many entries as the input: a list of two
            // guarantees gives two DTOs, at the same positions.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var result = new List<Ncts5GuaranteesHeliosDto>();

            foreach (var domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        public static List<ICtcGuarantees> ToDomain(this List<Ncts5GuaranteesHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var result = new List<ICtcGuarantees>();

            foreach (var publicDto in publicDtoList)
            {
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
