using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// ListDtoMapper that maps from List of domain entities To a list of Dtos and the other way around.
    /// </summary>
    public static class CtcAdditionalInformationDtoListMapper {
        /// <summary>
        /// Map from List of ICtcAdditionalInformation to list of CtcAdditionalInformationDtos
        /// </summary>
        public static List<CtcAdditionalInformationDto> ToDto(this List<ICtcAdditionalInformation> domainList) {
            if (domainList == null || !domainList.Any()) {
                return new List<CtcAdditionalInformationDto>();
            }
            var dtoList = new List<CtcAdditionalInformationDto>();
            foreach (var domain in domainList) {
                dtoList.Add(CtcAdditionalInformationDtoMapper.ToDto(domain));
            }
            return dtoList;
        }

        /// <summary>
        /// Map from List of CtcAdditionalInformationDtos to list of ICtcAdditionalInformation
        /// </summary>
        public static List<ICtcAdditionalInformation> ToDomain(this List<CtcAdditionalInformationDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDtoList == null || !publicDtoList.Any()) {
                return new List<ICtcAdditionalInformation>();
            }
            var domainList = new List<ICtcAdditionalInformation>();
            foreach (var publicDto in publicDtoList) {
                domainList.Add(CtcAdditionalInformationDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
