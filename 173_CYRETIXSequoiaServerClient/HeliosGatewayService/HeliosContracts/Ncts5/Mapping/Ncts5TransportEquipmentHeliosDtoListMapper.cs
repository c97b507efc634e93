/*
 * Converts lists of transport equipment between ICtcTransportEquipment entities and
 * Ncts5TransportEquipmentHeliosDto objects, one element at a time and in order. Because each
 * element's mapper also converts its seals and goods references, one call converts the whole
 * equipment subtree.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5TransportEquipmentHeliosDtoListMapper
    {
        public static List<Ncts5TransportEquipmentHeliosDto> ToHeliosContract(this List<ICtcTransportEquipment> domainList)
        {
            // A null or empty list returns null, so an equipment list with zero items becomes
            // null. A null item inside a non-empty list becomes a null entry, because the
            // single-item mapper returns null for null.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var result = new List<Ncts5TransportEquipmentHeliosDto>();

            foreach (var domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        /// <summary>
        /// The provider is passed to each element and, through that element's mapper, on to its
        /// seals and goods references, so all nested entities come from the same provider.
        /// </summary>
        public static List<ICtcTransportEquipment> ToDomain(this List<Ncts5TransportEquipmentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var result = new List<ICtcTransportEquipment>();

            foreach (var publicDto in publicDtoList)
            {
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
