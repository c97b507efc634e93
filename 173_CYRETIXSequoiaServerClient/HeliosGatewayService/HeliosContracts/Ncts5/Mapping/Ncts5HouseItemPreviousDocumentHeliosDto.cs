/*
 * Converts a previous-document reference of a house item between ICtcHouseItemPreviousDocument and
 * the Ncts5 Helios DTO in both directions. Both directions copy the same nine plain values:
 * sequence number, type, reference number, goods item number, packaging type and count,
 * measurement unit, quantity and complement of information. There is no nested conversion, so a
 * round trip carries all nine across unchanged.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping {
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5HouseItemPreviousDocumentHeliosDtoMapper {
        public static Ncts5HouseItemPreviousDocumentHeliosDto ToHeliosContract(this ICtcHouseItemPreviousDocument domainObject) {
            // A null document maps to null instead of throwing.
            if (domainObject == null) {
                return null;
            }
            return new Ncts5HouseItemPreviousDocumentHeliosDto {
                SequenceNumber               = domainObject.SequenceNumber,
                Type                         = domainObject.Type,
                ReferenceNumber              = domainObject.ReferenceNumber,
                GoodsItemNumber              = domainObject.GoodsItemNumber,
                TypeOfPackages               = domainObject.TypeOfPackages,
                NumberOfPackages             = domainObject.NumberOfPackages,
                MeasurementUnitAndQualifier  = domainObject.MeasurementUnitAndQualifier,
                Quantity                     = domainObject.Quantity,
                ComplementOfInformation      = domainObject.ComplementOfInformation
            };
        }

        public static ICtcHouseItemPreviousDocument ToDomain(this Ncts5HouseItemPreviousDocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // Only the interface is known here, so the entity comes from domainEntitiesProvider.
            // The provider is used for nothing else in this method, and it must be non-null once
            // publicDto is non-null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcHouseItemPreviousDocument>();
            domainObject.SequenceNumber              = publicDto.SequenceNumber;
            domainObject.Type                        = publicDto.Type;
            domainObject.ReferenceNumber             = publicDto.ReferenceNumber;
            domainObject.GoodsItemNumber             = publicDto.GoodsItemNumber;
            domainObject.TypeOfPackages              = publicDto.TypeOfPackages;
            // NumberOfPackages and Quantity are copied as given, with no range or consistency
            // check between them.
            domainObject.NumberOfPackages            = publicDto.NumberOfPackages;
            domainObject.MeasurementUnitAndQualifier = publicDto.MeasurementUnitAndQualifier;
            domainObject.Quantity                    = publicDto.Quantity;
            domainObject.ComplementOfInformation     = publicDto.ComplementOfInformation;
            return domainObject;
        }
    }
}
