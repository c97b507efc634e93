namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping {
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5HouseConsignmentHeliosDtoMapper {
        public static Ncts5HouseConsignmentHeliosDto ToHeliosContract(this ICtcHouseConsignment domainObject) {
            // Returns null for a null consignment. Nested members are not checked here, so a null
            // party or collection is left to the nested mapper. For the list mappers shown
            // alongside, a null or empty list becomes null.
            if (domainObject == null) {
                return null;
            }
            return new Ncts5HouseConsignmentHeliosDto {
                SequenceNumber                    = domainObject.SequenceNumber,
                DispatchCountry                   = domainObject.DispatchCountry,
                GrossMass                         = domainObject.GrossMass,
                TraderReferenceUcr                = domainObject.TraderReferenceUcr,
                Consignor                         = domainObject.Consignor.ToHeliosContract(),
                Consignee                         = domainObject.Consignee.ToHeliosContract(),
                AdditionalSupplyChainActors       = domainObject.AdditionalSupplyChainActors.ToHeliosContract(),
                DepartureTransportationMeans      = domainObject.DepartureTransportationMeans.ToHeliosContract(),
                PreviousDocuments                 = domainObject.PreviousDocuments.ToHeliosContract(),
                SupportingDocuments               = domainObject.SupportingDocuments.ToHeliosContract(),
                TransportDocuments                = domainObject.TransportDocuments.ToHeliosContract(),
                AdditionalReferences              = domainObject.AdditionalReferences.ToHeliosContract(),
                AdditionalInformation             = domainObject.AdditionalInformation.ToHeliosContract(),
                TransportChargesMethodOfPayment   = domainObject.TransportChargesMethodOfPayment,
                Items                             = domainObject.Items.ToHeliosContract(),
                ExportSecurityIndicator           = domainObject.ExportSecurityIndicator,
            };
        }

        public static ICtcHouseConsignment ToDomain(this Ncts5HouseConsignmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // The parent entity is created first and then filled in. Each child entity is created
            // by its own mapper through the same provider, so an exception in any child conversion
            // propagates and no consignment is returned.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignment>();
            domainObject.SequenceNumber                    = publicDto.SequenceNumber;
            domainObject.DispatchCountry                   = publicDto.DispatchCountry;
            domainObject.GrossMass                         = publicDto.GrossMass;
            domainObject.TraderReferenceUcr                = publicDto.TraderReferenceUcr;
            domainObject.Consignor                         = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            domainObject.Consignee                         = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            domainObject.AdditionalSupplyChainActors       = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            domainObject.DepartureTransportationMeans      = publicDto.DepartureTransportationMeans.ToDomain(domainEntitiesProvider);
            domainObject.PreviousDocuments                 = publicDto.PreviousDocuments.ToDomain(domainEntitiesProvider);
            domainObject.SupportingDocuments               = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            domainObject.TransportDocuments                = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
            domainObject.AdditionalReferences              = publicDto.AdditionalReferences.ToDomain(domainEntitiesProvider);
            domainObject.AdditionalInformation             = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
            // TransportChargesMethodOfPayment and ExportSecurityIndicator are plain values copied
            // directly, unlike the converted members around them.
            domainObject.TransportChargesMethodOfPayment   = publicDto.TransportChargesMethodOfPayment;
            domainObject.Items                             = publicDto.Items.ToDomain(domainEntitiesProvider);
            domainObject.ExportSecurityIndicator           = publicDto.ExportSecurityIndicator;
            return domainObject;
        }
    }
}
