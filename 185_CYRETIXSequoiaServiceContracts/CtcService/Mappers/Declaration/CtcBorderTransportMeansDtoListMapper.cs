namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcBorderTransportMeansDto"/> data contract to a <see cref="ICtcBorderTransportMeans"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcBorderTransportMeansDtoListMapper
    {
        /// <summary>
        /// Converts a list of <see cref="ICtcBorderTransportMeans"/> domain entities to a list of <see cref="CtcBorderTransportMeansDto"/> data contracts.
        /// </summary>
        /// <param name="domainList">The list of <see cref="ICtcBorderTransportMeans"/> domain entities.</param>
        /// <returns>The list of <see cref="CtcBorderTransportMeansDto"/> data contracts.</returns>
        public static List<CtcBorderTransportMeansDto> ToDto(this List<ICtcBorderTransportMeans> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcBorderTransportMeansDto>();
            }

            var publicDtoList = new List<CtcBorderTransportMeansDto>();
            foreach (var domainBorderTransportMeans in domainList)
            {
                publicDtoList.Add(domainBorderTransportMeans.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Converts a list of <see cref="CtcBorderTransportMeansDto"/> data contracts to a list of <see cref="ICtcBorderTransportMeans"/> domain entities.
        /// </summary>
        /// <param name="publicDtoList">The list of <see cref="CtcBorderTransportMeansDto"/> data contracts.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The list of <see cref="ICtcBorderTransportMeans"/> domain entities.</returns>
        public static List<ICtcBorderTransportMeans> ToDomain(this List<CtcBorderTransportMeansDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcBorderTransportMeans>();
            }

            var domainBorderTransportMeansList = new List<ICtcBorderTransportMeans>();
                             
            foreach (var publicDtoBorderTransportMeans in publicDtoList)
            {
                domainBorderTransportMeansList.Add(publicDtoBorderTransportMeans.ToDomain(domainEntitiesProvider));
            }

            return domainBorderTransportMeansList;
        }
    }
}
