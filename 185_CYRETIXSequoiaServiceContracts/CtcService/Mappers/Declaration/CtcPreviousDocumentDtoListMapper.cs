using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between lists of declaration CTC preivous document domain entities and CTC preivous document DTOs
    /// </summary>
    public static class CtcPreviousDocumentDtoListMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainList">The domain objects to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static List<CtcPreviousDocumentDto> ToDto(this List<ICtcPreviousDocument> domainList) {
            if(domainList == null || !domainList.Any()) {
                return new List<CtcPreviousDocumentDto>();
            }

            List<CtcPreviousDocumentDto> previousDocumentDtoList = new List<CtcPreviousDocumentDto>();

            foreach(ICtcPreviousDocument domainPreviousDocument in domainList) {
                previousDocumentDtoList.Add(domainPreviousDocument.ToDto());
            }

            return previousDocumentDtoList;
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDtoList">DTO objects to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static List<ICtcPreviousDocument> ToDomain(this List<CtcPreviousDocumentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDtoList == null || !publicDtoList.Any()) {
                return new List<ICtcPreviousDocument>();
            }
            
            List<ICtcPreviousDocument> previousDocumentList = new List<ICtcPreviousDocument>();

            foreach(CtcPreviousDocumentDto previousDocumentDto in publicDtoList) {
                previousDocumentList.Add(previousDocumentDto.ToDomain(domainEntitiesProvider));
            }

            return previousDocumentList;
        }
    }
}
