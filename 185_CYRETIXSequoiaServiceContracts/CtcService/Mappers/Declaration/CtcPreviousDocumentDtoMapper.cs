using System;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC preivous document domain entity and CTC preivous document DTOs
    /// </summary>
    public static class CtcPreviousDocumentDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcPreviousDocumentDto ToDto(this ICtcPreviousDocument domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcPreviousDocumentDto {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber,
                ComplementOfInformation = domainObject.ComplementOfInformation
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcPreviousDocument ToDomain(this CtcPreviousDocumentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }

            ICtcPreviousDocument ctcPreviousDocument = domainEntitiesProvider.CreateSequoiaEntity<ICtcPreviousDocument>();

            ctcPreviousDocument.SequenceNumber = publicDto.SequenceNumber;
            ctcPreviousDocument.Type = publicDto.Type;
            ctcPreviousDocument.ReferenceNumber = publicDto.ReferenceNumber;
            ctcPreviousDocument.ComplementOfInformation = publicDto.ComplementOfInformation;

            return ctcPreviousDocument;
        }
    }
}
