using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between lists of declaration CTC supporting document domain entities and CTC supporting document DTOs
    /// </summary>
    public static class CtcSupportingDocumentDtoListMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainList">The domain objects to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static List<CtcSupportingDocumentDto> ToDto(this List<ICtcSupportingDocument> domainList) {
            if(domainList == null || !domainList.Any()) {
                return new List<CtcSupportingDocumentDto>();
            }

            List<CtcSupportingDocumentDto> supportingDocumentDtoList = new List<CtcSupportingDocumentDto>();

            foreach(ICtcSupportingDocument domainSupportingDocument in domainList) {
                supportingDocumentDtoList.Add(domainSupportingDocument.ToDto());
            }

            return supportingDocumentDtoList;
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDtoList">DTO objects to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static List<ICtcSupportingDocument> ToDomain(this List<CtcSupportingDocumentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDtoList == null || !publicDtoList.Any()) {
                return new List<ICtcSupportingDocument>();
            }
            
            List<ICtcSupportingDocument> supportingDocumentList = new List<ICtcSupportingDocument>();

            foreach(CtcSupportingDocumentDto supportingDocumentDto in publicDtoList) {
                supportingDocumentList.Add(supportingDocumentDto.ToDomain(domainEntitiesProvider));
            }

            return supportingDocumentList;
        }
    }
}
