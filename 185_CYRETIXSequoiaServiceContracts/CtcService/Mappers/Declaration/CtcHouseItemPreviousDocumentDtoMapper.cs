using System;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC House item preivous document domain entity and CTC house item previous document DTOs
    /// </summary>
    public static class CtcHouseItemPreviousDocumentDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcHouseItemPreviousDocumentDto ToDto(this ICtcHouseItemPreviousDocument domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcHouseItemPreviousDocumentDto {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber,
                GoodsItemNumber = domainObject.GoodsItemNumber,
                TypeOfPackages = domainObject.TypeOfPackages,
                NumberOfPackages = domainObject.NumberOfPackages,
                MeasurementUnitAndQualifier = domainObject.MeasurementUnitAndQualifier,
                Quantity = domainObject.Quantity,
                ComplementOfInformation = domainObject.ComplementOfInformation
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcHouseItemPreviousDocument ToDomain(this CtcHouseItemPreviousDocumentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }
            
            ICtcHouseItemPreviousDocument ctcHouseItemPreviousDocument = domainEntitiesProvider.CreateSequoiaEntity<ICtcHouseItemPreviousDocument>();

            ctcHouseItemPreviousDocument.SequenceNumber = publicDto.SequenceNumber;
            ctcHouseItemPreviousDocument.Type = publicDto.Type;
            ctcHouseItemPreviousDocument.ReferenceNumber = publicDto.ReferenceNumber;
            ctcHouseItemPreviousDocument.GoodsItemNumber = publicDto.GoodsItemNumber;
            ctcHouseItemPreviousDocument.TypeOfPackages = publicDto.TypeOfPackages;
            ctcHouseItemPreviousDocument.NumberOfPackages = publicDto.NumberOfPackages;
            ctcHouseItemPreviousDocument.MeasurementUnitAndQualifier = publicDto.MeasurementUnitAndQualifier;
            ctcHouseItemPreviousDocument.Quantity = publicDto.Quantity;
            ctcHouseItemPreviousDocument.ComplementOfInformation = publicDto.ComplementOfInformation;

            return ctcHouseItemPreviousDocument;
        }
    }
}
