/*
 * Converts lists of unloading-remarks house consignments between the domain interface and the
 * Helios DTO, in either direction. Each element goes through the single-consignment mapper, and
 * order and count are kept. A null or empty list becomes null. Because the single mapper also maps
 * its nested collections, one call here converts the whole consignment tree under each element.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    /// <summary>
    /// Helper mapper class that maps a list of <see cref="ICtcUnloadingRemarksHouseConsignment" />
    /// to a list of <see cref="Ncts5UnloadingRemarksHouseConsignmentHeliosDto" />
    /// </summary>
    public static class Ncts5UnloadingRemarksHouseConsignmentHeliosDtoListMapper
    {
        public static List<Ncts5UnloadingRemarksHouseConsignmentHeliosDto> ToHeliosContract(this List<ICtcUnloadingRemarksHouseConsignment> domainList)
        {
            // Zero consignments give null, not an empty list, so callers must treat null as "no
            // consignments".
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosDtoList = new List<Ncts5UnloadingRemarksHouseConsignmentHeliosDto>();
            foreach (var domainObject in domainList)
            {
                // A null consignment in the input becomes a null entry at the same position,
                // because the single mapper returns null for it.
                heliosDtoList.Add(domainObject.ToHeliosContract());
            }

            return heliosDtoList;
        }

        public static List<ICtcUnloadingRemarksHouseConsignment> ToDomain(this List<Ncts5UnloadingRemarksHouseConsignmentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var ctcUnloadingRemarksHouseConsignmentList = new List<ICtcUnloadingRemarksHouseConsignment>();
            foreach (var publicDto in publicDtoList)
            {
                // The provider is shared by every consignment and every nested entity created
                // below it. It is untouched when the list is null or empty.
                ctcUnloadingRemarksHouseConsignmentList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return ctcUnloadingRemarksHouseConsignmentList;
        }
    }
}
