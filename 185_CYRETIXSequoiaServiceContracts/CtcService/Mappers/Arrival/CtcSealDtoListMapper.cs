using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    /// <summary>
    /// Maps an arrival CTC seals between Dto and Domain.
    /// </summary>
    public static class CtcSealDtoListMapper
    {
        /// <summary>
        /// Maps the collection of Domain <ICtcSeal> to a Public Dto.
        /// </summary>
        /// <param name="domainList">The CtcSeal Domain object.</param>
        /// <returns>The CtcSeal Dto</returns>
        public static List<CtcSealDto> ToDto(this List<ICtcSeal> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcSealDto>();
            }
            
            var dtoList = new List<CtcSealDto>();

            foreach (var domainObject in domainList)
            {
                dtoList.Add(domainObject.ToDto());
            }

            return dtoList;
        }

        /// <summary>
        /// Maps a collection of Ctc seals Public Dto to a list of <see cref="ICtcSeal"/> Domain entities.
        /// </summary>
        /// <param name="publicDtoList">The Public Dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The Domain object</returns>
        public static List<ICtcSeal> ToDomain(this List<CtcSealDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcSeal>();
            }
            
            var domainList = new List<ICtcSeal>();

            foreach (var domainObject in publicDtoList)
            {
                domainList.Add(domainObject.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
