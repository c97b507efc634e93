using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5HouseItemPreviousDocumentHeliosDtoMapper
    {
        public static CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDto ToHeliosContract(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseItemPreviousDocument domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDto();
            publicDto.SequenceNumber = domainObject.SequenceNumber;
            publicDto.Type = domainObject.Type;
            publicDto.ReferenceNumber = domainObject.ReferenceNumber;
            // GoodsItemNumber on the document is copied as is; nothing here ties it to the owning
            // item's GoodsItemNumber, so keeping the two consistent depends on whoever fills the
            // entity.
            publicDto.GoodsItemNumber = domainObject.GoodsItemNumber;
            publicDto.TypeOfPackages = domainObject.TypeOfPackages;
            publicDto.NumberOfPackages = domainObject.NumberOfPackages;
            // MeasurementUnitAndQualifier and Quantity travel as two separate fields; neither is
            // checked against the other here.
            publicDto.MeasurementUnitAndQualifier = domainObject.MeasurementUnitAndQualifier;
            publicDto.Quantity = domainObject.Quantity;
            publicDto.ComplementOfInformation = domainObject.ComplementOfInformation;
        
            return publicDto;
        }

        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseItemPreviousDocument ToDomain(this CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider creates the entity, so its concrete type and any defaults come from the
            // provider; every one of the nine fields is then overwritten from the DTO.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseItemPreviousDocument>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Type = publicDto.Type;
            domainObject.ReferenceNumber = publicDto.ReferenceNumber;
            domainObject.GoodsItemNumber = publicDto.GoodsItemNumber;
            domainObject.TypeOfPackages = publicDto.TypeOfPackages;
            domainObject.NumberOfPackages = publicDto.NumberOfPackages;
            domainObject.MeasurementUnitAndQualifier = publicDto.MeasurementUnitAndQualifier;
            domainObject.Quantity = publicDto.Quantity;
            domainObject.ComplementOfInformation = publicDto.ComplementOfInformation;
        
            return domainObject;
        }
    }
}
