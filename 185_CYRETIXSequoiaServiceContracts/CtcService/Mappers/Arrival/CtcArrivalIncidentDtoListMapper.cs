using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    
    /// <summary>
    /// Provides list mapping functionality for Ctc Arrival Incidents
    /// </summary>
    
    public static class CtcArrivalIncidentDtoListMapper
    {
        /// <summary>
        /// Maps a list of ctc arrival incident domain objects into a list of CtcArrivalIncidentDto dto object
        /// </summary>
        /// <param name="domainList">The list of <see cref="ICtcArrivalIncident"/> domain objects to map.</param>
        /// <returns>The List CtcArrivalIncidentDto dto object equivalent of this list of instances.</returns>
        public static List<CtcArrivalIncidentDto> ToDto(this List<ICtcArrivalIncident> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcArrivalIncidentDto>();
            }

            var list = new List<CtcArrivalIncidentDto>();
            foreach(var domainObject in domainList)
            {
                list.Add(domainObject.ToDto());
            }
            return list;
        }

        /// <summary>
        /// Maps a list of CtcArrivalIncidentDto dto objects into a list of ctc domain objects
        /// </summary>
        /// <param name="publicDtoList">The list of <see cref="CtcArrivalIncidentDto"/> dto objects to map.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The list of ctc domain objects equivalent of this list of instances.</returns>
        public static List<ICtcArrivalIncident> ToDomain(this List<CtcArrivalIncidentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                 return new List<ICtcArrivalIncident>();
            }

            var list = new List<ICtcArrivalIncident>();
            foreach(var publicDto in publicDtoList)
            {
                    list.Add(publicDto.ToDomain(domainEntitiesProvider));
            }
            return list;
        }
    }
}
