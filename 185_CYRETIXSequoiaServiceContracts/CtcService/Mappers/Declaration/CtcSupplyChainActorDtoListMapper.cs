using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between lists of declaration CTC supply chain actor domain entities and CTC supply chain actor DTOs
    /// </summary>
    public static class CtcSupplyChainActorDtoListMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainList">The domain objects to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static List<CtcSupplyChainActorDto> ToDto(this List<ICtcSupplyChainActor> domainList) {
            if(domainList == null || !domainList.Any()) {
                return new List<CtcSupplyChainActorDto>();
            }

            List<CtcSupplyChainActorDto> supplyChainActorDtoList = new List<CtcSupplyChainActorDto>();

            foreach(ICtcSupplyChainActor domainSupplyChainActor in domainList) {
                supplyChainActorDtoList.Add(domainSupplyChainActor.ToDto());
            }

            return supplyChainActorDtoList;
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDtoList">DTO objects to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static List<ICtcSupplyChainActor> ToDomain(this List<CtcSupplyChainActorDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDtoList == null || !publicDtoList.Any()) {
                return new List<ICtcSupplyChainActor>();
            }
            
            List<ICtcSupplyChainActor> supplyChainActorList = new List<ICtcSupplyChainActor>();

            foreach(CtcSupplyChainActorDto supplyChainActorDto in publicDtoList) {
                supplyChainActorList.Add(supplyChainActorDto.ToDomain(domainEntitiesProvider));
            }

            return supplyChainActorList;
        }
    }
}
