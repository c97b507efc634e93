using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5Response060ControlHeliosDtoListMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the domain entities to the HeliosContract.
        /// </summary>
        /// <param name="domainList">The domain list.</param>
        /// <returns>The converted entity.</returns>
        public static List<Ncts5Response060ControlHeliosDto> ToHeliosContract(this List<ICtcResponse060Control> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosDtoList = new List<Ncts5Response060ControlHeliosDto>();

            foreach (var domain in domainList)
            {
                heliosDtoList.Add(domain.ToHeliosContract());
            }

            return heliosDtoList;
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the domain entities.
        /// </summary>
        /// <param name="publicDtoList">The public DTO list.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static List<ICtcResponse060Control> ToDomain(this List<Ncts5Response060ControlHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ICtcResponse060Control>();

            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
        #endregion
    }
}
