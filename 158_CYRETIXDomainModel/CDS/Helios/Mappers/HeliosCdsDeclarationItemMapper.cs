/*
 * Builds a domain ICdsDeclarationItem from a Helios declaration item. Scalar fields are copied
 * directly, each party goes through HeliosCdsDeclarationPartyMapper, and each nested collection
 * goes to its own list mapper, all with the same entities provider.
 * HeliosCdsDeclarationItemListMapper calls it once for every element of a declaration's item list.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
    #region

    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    #endregion

    public static class HeliosCdsDeclarationItemMapper
    {
        public static ICdsDeclarationItem ToDomain( this HeliosCdsDeclarationItem mapFrom, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // A null item maps to null, and the list mapper then stores that as a null entry.
            if( mapFrom == null )
                return null;

            // The provider creates the concrete entity, so the caller's provider decides its type,
            // and every assignment below fills this one instance.
            var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            mapTo.ItemNumber = mapFrom.ItemNumber;
            mapTo.CountryOfOrigin = mapFrom.CountryOfOrigin;
            // Several source and target names differ: preferential origin here, item currency, the
            // CUS number and tax lines. These pairings follow meaning rather than matching names,
            // so a rename on either side needs checking here.
            mapTo.CountryPreferentialOrigin = mapFrom.PreferentialCountryOfOrigin;
            mapTo.Preference = mapFrom.Preference;
            mapTo.Quota = mapFrom.Quota;
            mapTo.GoodsDescription = mapFrom.GoodsDescription;
            mapTo.ItemPrice = mapFrom.ItemPrice;
            mapTo.ItemPriceCurrency = mapFrom.ItemCurrency;
            mapTo.StatisticalValue = mapFrom.StatisticalValue;
            mapTo.StatisticalValueCurrency = mapFrom.StatisticalValueCurrency;
            mapTo.NetMass = mapFrom.NetMass;
            mapTo.GrossMass = mapFrom.GrossMass;
            mapTo.SupplementaryUnits = mapFrom.SupplementaryUnits;
            mapTo.ValuationMethod = mapFrom.ValuationMethod;
            mapTo.ValuationIndicators = mapFrom.ValuationIndicators;
            mapTo.DispatchCountry = mapFrom.DispatchCountry;
            mapTo.DestinationCountry = mapFrom.DestinationCountry;
            mapTo.NatureOfTransaction = mapFrom.NatureOfTransaction;
            // Each of the five parties is converted on its own by the party mapper. The same
            // provider is passed along, so nested entities come from the same source as the item.
            mapTo.Exporter = HeliosCdsDeclarationPartyMapper.ToDomain( mapFrom.Exporter, domainEntitiesProvider );
            mapTo.Seller = HeliosCdsDeclarationPartyMapper.ToDomain( mapFrom.Seller, domainEntitiesProvider );
            mapTo.Buyer = HeliosCdsDeclarationPartyMapper.ToDomain( mapFrom.Buyer, domainEntitiesProvider );
            mapTo.Consignee = HeliosCdsDeclarationPartyMapper.ToDomain( mapFrom.Consignee, domainEntitiesProvider );
            mapTo.Consignor = HeliosCdsDeclarationPartyMapper.ToDomain( mapFrom.Consignor, domainEntitiesProvider );
            mapTo.CusCode = mapFrom.CustomsUnionAndStatisticsNumber;
            mapTo.CommodityCode = mapFrom.CommodityCode;
            // Collections are handed to their list mappers. Whether an absent or empty source list
            // becomes null depends on each mapper; the item list mapper, for example, returns null
            // for both.
            mapTo.CommodityAdditionalCodes = HeliosCdsCommodityAdditionalCodeListMapper.ToDomain( mapFrom.CommodityAdditionalCodes, domainEntitiesProvider );
            mapTo.ProcedureCode = mapFrom.ProcedureCode;
            mapTo.AdditionalProcedureCodes = HeliosCdsProcedureCodeListMapper.ToDomain( mapFrom.AdditionalProcedureCodes, domainEntitiesProvider );
            mapTo.UndgCode = mapFrom.UndgCode;
            mapTo.TransportChargesMethodOfPayment = mapFrom.TransportChargesMethodOfPayment;
            mapTo.PreviousDocuments = HeliosCdsPreviousDocumentListMapper.ToDomain( mapFrom.PreviousDocuments, domainEntitiesProvider );
            mapTo.Containers = HeliosCdsContainerListMapper.ToDomain(mapFrom.Containers, domainEntitiesProvider);
            mapTo.Packages = HeliosCdsPackageListMapper.ToDomain( mapFrom.Packages, domainEntitiesProvider );
            mapTo.FiscalReferences = HeliosCdsFiscalReferenceListMapper.ToDomain(mapFrom.FiscalReferences, domainEntitiesProvider);
            mapTo.SupplyChainActors = HeliosCdsSupplyChainActorListMapper.ToDomain(mapFrom.SupplyChainActors, domainEntitiesProvider);
            
            mapTo.AdditionsAndDeductions = HeliosCdsAdditionsDeductionsListMapper.ToDomain(mapFrom.AdditionsAndDeductions, domainEntitiesProvider);
            mapTo.AdditionalInformation = HeliosCdsAdditionalInformationListMapper.ToDomain(mapFrom.AdditionalInformation, domainEntitiesProvider);

            mapTo.DocumentCertificateAuthorisationReferences = HeliosCdsDocumentCertificateAuthorisationReferenceListMapper.ToDomain(mapFrom.DocumentCertificateAuthorisationReferences, domainEntitiesProvider);
            // Assignment order carries no dependency, because each line reads only from the source
            // item and writes only one target property.
            mapTo.Taxlines = HeliosCdsTaxLineListMapper.ToDomain(mapFrom.TaxLines, domainEntitiesProvider);
           
            return mapTo;
        }
    }
}
