using System;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC supporting document domain entity and CTC supporting document DTOs
    /// </summary>
    public static class CtcSupportingDocumentDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcSupportingDocumentDto ToDto(this ICtcSupportingDocument domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcSupportingDocumentDto {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber,
                DocumentLineItemNumber = domainObject.DocumentLineItemNumber,
                ComplementOfInformation = domainObject.ComplementOfInformation
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcSupportingDocument ToDomain(this CtcSupportingDocumentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }

            ICtcSupportingDocument ctcSupportingDocument = domainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();

            ctcSupportingDocument.SequenceNumber = publicDto.SequenceNumber;
            ctcSupportingDocument.Type = publicDto.Type;
            ctcSupportingDocument.ReferenceNumber = publicDto.ReferenceNumber;
            ctcSupportingDocument.DocumentLineItemNumber = publicDto.DocumentLineItemNumber;
            ctcSupportingDocument.ComplementOfInformation = publicDto.ComplementOfInformation;

            return ctcSupportingDocument;
        }
    }
}
