namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcDeclaredExitTransitOfficeDto"/> data contract to a <see cref="ICtcDeclaredExitTransitOffice"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcDeclaredExitTransitOfficeDtoListMapper
    {
        /// <summary>
        /// Converts a list of <see cref="ICtcDeclaredExitTransitOffice"/> domain entities to a list of <see cref="CtcDeclaredExitTransitOfficeDto"/> data contracts.
        /// </summary>
        /// <param name="domainList">The list of <see cref="ICtcDeclaredExitTransitOffice"/> domain entities.</param>
        /// <returns>The list of <see cref="CtcDeclaredExitTransitOfficeDto"/> data contracts.</returns>
        public static List<CtcDeclaredExitTransitOfficeDto> ToDto(this List<ICtcDeclaredExitTransitOffice> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcDeclaredExitTransitOfficeDto>();
            }

            var publicDtoList = new List<CtcDeclaredExitTransitOfficeDto>();
            foreach (var domainDeclaredExitTransitOffice in domainList)
            {
                publicDtoList.Add(domainDeclaredExitTransitOffice.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Converts a list of <see cref="CtcDeclaredExitTransitOfficeDto"/> data contracts to a list of <see cref="ICtcDeclaredExitTransitOffice"/> domain entities.
        /// </summary>
        /// <param name="publicDtoList">The list of <see cref="CtcDeclaredExitTransitOfficeDto"/> data contracts.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The list of <see cref="ICtcDeclaredExitTransitOffice"/> domain entities.</returns>
        public static List<ICtcDeclaredExitTransitOffice> ToDomain(this List<CtcDeclaredExitTransitOfficeDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcDeclaredExitTransitOffice>();
            }

            var domainDeclaredExitTransitOfficeList = new List<ICtcDeclaredExitTransitOffice>();
                             
            foreach (var publicDtoDeclaredExitTransitOffice in publicDtoList)
            {
                domainDeclaredExitTransitOfficeList.Add(publicDtoDeclaredExitTransitOffice.ToDomain(domainEntitiesProvider));
            }

            return domainDeclaredExitTransitOfficeList;
        }
    }
}
