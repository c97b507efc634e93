using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    /// <summary>
    /// Maps an arrival CTC Transport Equipment between Dto and Domain.
    /// </summary>
    public static class CtcTransportEquipmentDtoListMapper
    {
        /// <summary>
        /// Maps Domain <ICtcTransportEquipment> to a Public Dto.
        /// </summary>
        /// <param name="domainList">The CtcTransportEquipment Domain object.</param>
        /// <returns>The CtcTransportEquipment Dto</returns>
        public static List<CtcTransportEquipmentDto> ToDto(this List<ICtcTransportEquipment> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcTransportEquipmentDto>();
            }
            
            var dtoList = new List<CtcTransportEquipmentDto>();

            foreach (var domainObject in domainList)
            {
                dtoList.Add(domainObject.ToDto());
            }

            return dtoList;
        }

        /// <summary>
        /// Maps a Public Dto to a <see cref="ICtcTransportEquipment"/> Domain entity.
        /// </summary>
        /// <param name="publicDtoList">The Public DtoList.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The Domain object</returns>
        public static List<ICtcTransportEquipment> ToDomain(this List<CtcTransportEquipmentDto> publicDtoList, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcTransportEquipment>();
            }
            
            var domainList = new List<ICtcTransportEquipment>();

            foreach (var domainObject in publicDtoList)
            {
                domainList.Add(domainObject.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
