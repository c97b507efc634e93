/*
 * Converts one house consignment item between ICtcHouseConsignmentItem and the Ncts5 Helios DTO in
 * both directions. Plain values such as item numbers, countries, descriptions, codes, masses and
 * SupplementaryUnits are copied unchanged. The consignee, supply chain actors, dangerous goods,
 * packages, documents, references and additional information go through their own extension
 * mappers. Unlike the consignment, the item carries no consignor, no transport means and no
 * ExportSecurityIndicator, and it is identified by GoodsItemNumber and DeclarationGoodsItemNumber
 * rather than a SequenceNumber. Null input returns null in both directions.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping {
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5HouseConsignmentItemHeliosDtoMapper {
        public static Ncts5HouseConsignmentItemHeliosDto ToHeliosContract(this ICtcHouseConsignmentItem domainObject) {
            if (domainObject == null) {
                return null;
            }
            return new Ncts5HouseConsignmentItemHeliosDto {
                GoodsItemNumber                 = domainObject.GoodsItemNumber,
                DeclarationGoodsItemNumber      = domainObject.DeclarationGoodsItemNumber,
                Type                            = domainObject.Type,
                DispatchCountry                 = domainObject.DispatchCountry,
                DestinationCountry              = domainObject.DestinationCountry,
                TraderReferenceUcr              = domainObject.TraderReferenceUcr,
                Consignee                       = domainObject.Consignee.ToHeliosContract(),
                AdditionalSupplyChainActors     = domainObject.AdditionalSupplyChainActors.ToHeliosContract(),
                GoodsDescription                = domainObject.GoodsDescription,
                CusCode                         = domainObject.CusCode,
                CommodityCode                   = domainObject.CommodityCode,
                DangerousGoods                  = domainObject.DangerousGoods.ToHeliosContract(),
                GrossMass                       = domainObject.GrossMass,
                NetMass                         = domainObject.NetMass,
                SupplementaryUnits              = domainObject.SupplementaryUnits,
                PackagesAndMarks                = domainObject.PackagesAndMarks.ToHeliosContract(),
                PreviousDocuments               = domainObject.PreviousDocuments.ToHeliosContract(),
                SupportingDocuments             = domainObject.SupportingDocuments.ToHeliosContract(),
                TransportDocuments              = domainObject.TransportDocuments.ToHeliosContract(),
                AdditionalReferences            = domainObject.AdditionalReferences.ToHeliosContract(),
                AdditionalInformation           = domainObject.AdditionalInformation.ToHeliosContract(),
                TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment,
            };
        }

        public static ICtcHouseConsignmentItem ToDomain(this Ncts5HouseConsignmentItemHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();
            domainObject.GoodsItemNumber                 = publicDto.GoodsItemNumber;
            domainObject.DeclarationGoodsItemNumber      = publicDto.DeclarationGoodsItemNumber;
            domainObject.Type                            = publicDto.Type;
            domainObject.DispatchCountry                 = publicDto.DispatchCountry;
            domainObject.DestinationCountry              = publicDto.DestinationCountry;
            domainObject.TraderReferenceUcr              = publicDto.TraderReferenceUcr;
            // A null Consignee or collection reaches the nested extension as a null receiver
            // rather than throwing here.
            domainObject.Consignee                       = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            domainObject.AdditionalSupplyChainActors     = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            domainObject.GoodsDescription                = publicDto.GoodsDescription;
            domainObject.CusCode                         = publicDto.CusCode;
            domainObject.CommodityCode                   = publicDto.CommodityCode;
            domainObject.DangerousGoods                  = publicDto.DangerousGoods.ToDomain(domainEntitiesProvider);
            domainObject.GrossMass                       = publicDto.GrossMass;
            domainObject.NetMass                         = publicDto.NetMass;
            domainObject.SupplementaryUnits              = publicDto.SupplementaryUnits;
            domainObject.PackagesAndMarks                = publicDto.PackagesAndMarks.ToDomain(domainEntitiesProvider);
            domainObject.PreviousDocuments               = publicDto.PreviousDocuments.ToDomain(domainEntitiesProvider);
            domainObject.SupportingDocuments               = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            domainObject.TransportDocuments              = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
            domainObject.AdditionalReferences            = publicDto.AdditionalReferences.ToDomain(domainEntitiesProvider);
            domainObject.AdditionalInformation           = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
            // Every property read in ToHeliosContract is written back here, so a round trip
            // preserves the plain values. For the list mappers shown in this namespace,
            // collections that were empty come back as null.
            domainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;

            return domainObject;
        }
    }
}
