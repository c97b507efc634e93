using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    /// <summary>
    /// ListDtoMapper that maps from List of domain entities To a list of Dtos and the other way around.
    /// </summary>
    public static class CtcResponseIncidentsDtoListMapper {
        /// <summary>
        /// Map from List of ICtcResponseIncidents to list of CtcResponseIncidentsDtos
        /// </summary>
        public static List<CtcResponseIncidentsDto> ToDto(this List<ICtcResponseIncidents> domainList) {
            if (domainList == null || !domainList.Any()) {
                return new List<CtcResponseIncidentsDto>();
            }
            var dtoList = new List<CtcResponseIncidentsDto>();
            foreach (var domain in domainList) {
                dtoList.Add(CtcResponseIncidentsDtoMapper.ToDto(domain));
            }
            return dtoList;
        }

        /// <summary>
        /// Map from List of CtcResponseIncidentsDtos to list of ICtcResponseIncidents
        /// </summary>
        public static List<ICtcResponseIncidents> ToDomain(this List<CtcResponseIncidentsDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDtoList == null || !publicDtoList.Any()) {
                return new List<ICtcResponseIncidents>();
            }
            var domainList = new List<ICtcResponseIncidents>();
            foreach (var publicDto in publicDtoList) {
                domainList.Add(CtcResponseIncidentsDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
