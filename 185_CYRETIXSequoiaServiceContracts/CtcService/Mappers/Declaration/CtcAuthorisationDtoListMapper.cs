namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcAuthorisationDto"/> data contract to a <see cref="ICtcAuthorisation"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcAuthorisationDtoListMapper
    {
        /// <summary>
        /// Converts a list of <see cref="ICtcAuthorisation"/> domain entities to a list of <see cref="CtcAuthorisationDto"/> data contracts.
        /// </summary>
        /// <param name="domainList">The list of <see cref="ICtcAuthorisation"/> domain entities.</param>
        /// <returns>The list of <see cref="CtcAuthorisationDto"/> data contracts.</returns>
        public static List<CtcAuthorisationDto> ToDto(this List<ICtcAuthorisation> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcAuthorisationDto>();
            }

            var publicDtoList = new List<CtcAuthorisationDto>();
            foreach (var domainAuthorisation in domainList)
            {
                publicDtoList.Add(domainAuthorisation.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Converts a list of <see cref="CtcAuthorisationDto"/> data contracts to a list of <see cref="ICtcAuthorisation"/> domain entities.
        /// </summary>
        /// <param name="publicDtoList">The list of <see cref="CtcAuthorisationDto"/> data contracts.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The list of <see cref="ICtcAuthorisation"/> domain entities.</returns>
        public static List<ICtcAuthorisation> ToDomain(this List<CtcAuthorisationDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcAuthorisation>();
            }

            var domainAuthorisationList = new List<ICtcAuthorisation>();
                             
            foreach (var publicDtoAuthorisation in publicDtoList)
            {
                domainAuthorisationList.Add(publicDtoAuthorisation.ToDomain(domainEntitiesProvider));
            }

            return domainAuthorisationList;
        }
    }
}
