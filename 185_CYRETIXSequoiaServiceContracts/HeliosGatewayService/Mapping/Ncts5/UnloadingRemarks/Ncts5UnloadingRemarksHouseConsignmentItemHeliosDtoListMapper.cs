/*
 * Converts lists of house consignment items between the domain interface and the Helios DTO, in
 * either direction. Each item is mapped by the single-item mapper, and list order and length are
 * kept. A null or empty list yields null, so an empty item list and a missing one look the same
 * after conversion.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    /// <summary>
    /// Helper mapper class that maps a list of <see cref="ICtcUnloadingRemarksHouseConsignmentItem" />
    /// to a list of <see cref="Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto" />
    /// </summary>
    public static class Ncts5UnloadingRemarksHouseConsignmentItemHeliosDtoListMapper
    {
        public static List<Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto> ToHeliosContract(this List<ICtcUnloadingRemarksHouseConsignmentItem> domainList)
        {
            // Empty input is collapsed to null. A consignment with zero items therefore ends up
            // with a null item list.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosDtoList = new List<Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto>();
            foreach (var domainObject in domainList)
            {
                // A null item stays a null entry at the same index. The single mapper returns null
                // for it and does not throw.
                heliosDtoList.Add(domainObject.ToHeliosContract());
            }

            return heliosDtoList;
        }

        public static List<ICtcUnloadingRemarksHouseConsignmentItem> ToDomain(this List<Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var ctcUnloadingRemarksHouseConsignmentItemList = new List<ICtcUnloadingRemarksHouseConsignmentItem>();
            foreach (var publicDto in publicDtoList)
            {
                // All items share the caller's provider. The provider is never used when there is
                // nothing to map.
                ctcUnloadingRemarksHouseConsignmentItemList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return ctcUnloadingRemarksHouseConsignmentItemList;
        }
    }
}
