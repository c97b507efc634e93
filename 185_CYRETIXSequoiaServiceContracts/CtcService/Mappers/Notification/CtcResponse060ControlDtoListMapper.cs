using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    /// <summary>
    /// ListDtoMapper that maps from List of domain entities To a list of Dtos and the other way around.
    /// </summary>
    public static class CtcResponse060ControlDtoListMapper {
        /// <summary>
        /// Map from List of ICtcResponse060Control to list of CtcResponse060ControlDtos
        /// </summary>
        public static List<CtcResponse060ControlDto> ToDto(this List<ICtcResponse060Control> domainList) {
            if (domainList == null || !domainList.Any()) {
                return new List<CtcResponse060ControlDto>();
            }
            var dtoList = new List<CtcResponse060ControlDto>();
            foreach (var domain in domainList) {
                dtoList.Add(CtcResponse060ControlDtoMapper.ToDto(domain));
            }
            return dtoList;
        }

        /// <summary>
        /// Map from List of CtcResponse060ControlDtos to list of ICtcResponse060Control
        /// </summary>
        public static List<ICtcResponse060Control> ToDomain(this List<CtcResponse060ControlDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDtoList == null || !publicDtoList.Any()) {
                return new List<ICtcResponse060Control>();
            }
            var domainList = new List<ICtcResponse060Control>();
            foreach (var publicDto in publicDtoList) {
                domainList.Add(CtcResponse060ControlDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
