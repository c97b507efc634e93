namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcDeclaredTransitOfficeDto"/> data contract to a <see cref="ICtcDeclaredTransitOffice"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcDeclaredTransitOfficeDtoListMapper
    {
        /// <summary>
        /// Converts a list of <see cref="ICtcDeclaredTransitOffice"/> domain entities to a list of <see cref="CtcDeclaredTransitOfficeDto"/> data contracts.
        /// </summary>
        /// <param name="domainList">The list of <see cref="ICtcDeclaredTransitOffice"/> domain entities.</param>
        /// <returns>The list of <see cref="CtcDeclaredTransitOfficeDto"/> data contracts.</returns>
        public static List<CtcDeclaredTransitOfficeDto> ToDto(this List<ICtcDeclaredTransitOffice> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcDeclaredTransitOfficeDto>();
            }

            var publicDtoList = new List<CtcDeclaredTransitOfficeDto>();
            foreach (var domainDeclaredTransitOffice in domainList)
            {
                publicDtoList.Add(domainDeclaredTransitOffice.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Converts a list of <see cref="CtcDeclaredTransitOfficeDto"/> data contracts to a list of <see cref="ICtcDeclaredTransitOffice"/> domain entities.
        /// </summary>
        /// <param name="publicDtoList">The list of <see cref="CtcDeclaredTransitOfficeDto"/> data contracts.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The list of <see cref="ICtcDeclaredTransitOffice"/> domain entities.</returns>
        public static List<ICtcDeclaredTransitOffice> ToDomain(this List<CtcDeclaredTransitOfficeDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcDeclaredTransitOffice>();
            }

            var domainDeclaredTransitOfficeList = new List<ICtcDeclaredTransitOffice>();
                             
            foreach (var publicDtoDeclaredTransitOffice in publicDtoList)
            {
                domainDeclaredTransitOfficeList.Add(publicDtoDeclaredTransitOffice.ToDomain(domainEntitiesProvider));
            }

            return domainDeclaredTransitOfficeList;
        }
    }
}
