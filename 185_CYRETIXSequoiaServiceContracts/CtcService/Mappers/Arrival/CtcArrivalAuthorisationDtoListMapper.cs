using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    
    /// <summary>
    /// Provides list mapping functionality for Ctc Arrival Authorisations
    /// </summary>
    
    public static class CtcArrivalAuthorisationDtoListMapper
    {
        /// <summary>
        /// Maps a list of ctc arrival authorisation domain objects into a list of CtcArrivalAuthorisationDto dto object
        /// </summary>
        /// <param name="domainList">The list of <see cref="ICtcArrivalAuthorisation"/> domain objects to map.</param>
        /// <returns>The List CtcArrivalAuthorisationDto dto object equivalent of this list of instances.</returns>
        public static List<CtcArrivalAuthorisationDto> ToDto(this List<ICtcArrivalAuthorisation> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcArrivalAuthorisationDto>();
            }

            var list = new List<CtcArrivalAuthorisationDto>();
            foreach(var domainObject in domainList)
            {
                list.Add(domainObject.ToDto());
            }
            return list;
        }

        /// <summary>
        /// Maps a list of CtcArrivalAuthorisationDto dto objects into a list of ctc domain objects
        /// </summary>
        /// <param name="publicDtoList">The list of <see cref="CtcArrivalAuthorisationDto"/> dto objects to map.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The list of ctc domain objects equivalent of this list of instances.</returns>
        public static List<ICtcArrivalAuthorisation> ToDomain(this List<CtcArrivalAuthorisationDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                 return new List<ICtcArrivalAuthorisation>();
            }

            var list = new List<ICtcArrivalAuthorisation>();
            foreach(var publicDto in publicDtoList)
            {
                    list.Add(publicDto.ToDomain(domainEntitiesProvider));
            }
            return list;
        }
    }
}
