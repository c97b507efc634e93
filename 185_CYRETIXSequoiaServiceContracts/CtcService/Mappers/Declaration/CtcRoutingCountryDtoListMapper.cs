using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between lists of declaration CTC routing country domain entities and CTC routing country DTOs
    /// </summary>
    public static class CtcRoutingCountryDtoListMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainList">The domain objects to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static List<CtcRoutingCountryDto> ToDto(this List<ICtcRoutingCountry> domainList) {
            if(domainList == null || !domainList.Any()) {
                return new List<CtcRoutingCountryDto>();
            }

            List<CtcRoutingCountryDto> routingCountryDtoList = new List<CtcRoutingCountryDto>();

            foreach(ICtcRoutingCountry domainRoutingCountry in domainList) {
                routingCountryDtoList.Add(domainRoutingCountry.ToDto());
            }

            return routingCountryDtoList;
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDtoList">DTO objects to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static List<ICtcRoutingCountry> ToDomain(this List<CtcRoutingCountryDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDtoList == null || !publicDtoList.Any()) {
                return new List<ICtcRoutingCountry>();
            }
            
            List<ICtcRoutingCountry> routingCountryList = new List<ICtcRoutingCountry>();

            foreach(CtcRoutingCountryDto routingCountryDto in publicDtoList) {
                routingCountryList.Add(routingCountryDto.ToDomain(domainEntitiesProvider));
            }

            return routingCountryList;
        }
    }
}
