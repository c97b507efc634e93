/*
 * Converts lists of supply chain actors between ICtcSupplyChainActor entities and
 * Ncts5SupplyChainActorHeliosDto objects by mapping each element with the single-actor extension,
 * in the original order. A null or empty list yields null in both directions.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5SupplyChainActorHeliosDtoListMapper
    {
        public static List<Ncts5SupplyChainActorHeliosDto> ToHeliosContract(this List<ICtcSupplyChainActor> domainList)
        {
            // Empty input returns null, not an empty list. A null actor inside a non-empty list
            // becomes a null entry, because the single-actor mapper returns null for null.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var result = new List<Ncts5SupplyChainActorHeliosDto>();

            foreach (var domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        public static List<ICtcSupplyChainActor> ToDomain(this List<Ncts5SupplyChainActorHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var result = new List<ICtcSupplyChainActor>();

            foreach (var publicDto in publicDtoList)
            {
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
