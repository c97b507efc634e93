/*
 * Maps lists of transport equipment between domain and DTO form through
 * CtcTransportEquipmentDtoMapper, one element at a time and in input order. Each element in turn
 * maps its own seals and goods references, so one call here walks the whole equipment tree.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcTransportEquipmentDtoListMapper
    {
        public static List<CtcTransportEquipmentDto> ToDto(this List<ICtcTransportEquipment> domainList)
        {
            // Null and empty inputs both give a new empty list, never null.
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcTransportEquipmentDto>();
            }

            List<CtcTransportEquipmentDto> dtoList = new List<CtcTransportEquipmentDto>();

            foreach (var domainObj in domainList)
            {
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }


        public static List<ICtcTransportEquipment> ToDomain(this List<CtcTransportEquipmentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcTransportEquipment>();
            }

            List<ICtcTransportEquipment> domainObjectList = new List<ICtcTransportEquipment>();

            foreach (var dtoObj in publicDtoList)
            {
                // The provider is passed down, so each equipment entity and the seals and goods
                // references under it are all created by the same provider.
                domainObjectList.Add(dtoObj.ToDomain(domainEntitiesProvider));
            }

            return domainObjectList;
        }
    }
}
