/*
 * Applies an import supplementary declaration update payload to an existing ICdsDeclaration in
 * place and returns that same instance. It has the same shape as the simplified update mapper and
 * adds acceptance date, seller, buyer, exchange rate, border transport country, nature of
 * transaction and inland transport mode. Its items are full-declaration items that carry
 * statistical value, valuation indicators, their own parties and supply chain actors. Scalars are
 * overwritten, absent optional values become null, and every child collection is cleared before a
 * CdsDeclarationMapperBase helper refills it. Items are rebuilt last as new entities, skipping any
 * whose commodity code is exactly DELETE.
 */
using System;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    public class UpdateImportSupplementaryCdsDeclarationMapper : CdsDeclarationMapperBase, IUpdateCdsDeclarationMapper<cdsImportSupplementaryDeclarationUpdate>
    {
        #region Members and Constructors

        /// <summary>
        /// Stored here as well as in the base class because MapItem uses it to create each new
        /// ICdsDeclarationItem.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public UpdateImportSupplementaryCdsDeclarationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion Members and Constructors

        #region IUpdateCdsDeclarationMapper<cdsImportSupplementaryDeclarationUpdate> Members

        /// <summary>
        /// Mutates declarationToUpdate and returns the same object. Anything the payload omits is
        /// cleared rather than kept, so an update must carry the full declaration.
        /// </summary>
        public ICdsDeclaration MapDeclarationUpdates(cdsImportSupplementaryDeclarationUpdate payload, ICdsDeclaration declarationToUpdate)
        {
            declarationToUpdate.DeclarationType = payload.declarationType;
            declarationToUpdate.TraderReference = payload.traderReference;
            // AcceptanceDate is copied only when acceptanceDateSpecified is set and is otherwise
            // reset to null, so leaving it out of the payload removes the stored date.
            if (payload.acceptanceDateSpecified) declarationToUpdate.AcceptanceDate = payload.acceptanceDate;
            else declarationToUpdate.AcceptanceDate = null;
            // The exporter passes false as the second argument, while importer, declarant, seller,
            // buyer and representative pass true.
            declarationToUpdate.Exporter = MapParty(payload.exporter, false, 70, 70);
            declarationToUpdate.Importer = MapParty(payload.importer, true, 70, 70);
            declarationToUpdate.Declarant = MapParty(payload.declarant, true, 70, 70);
            declarationToUpdate.Seller = MapParty(payload.seller, true, 70, 70);
            declarationToUpdate.Buyer = MapParty(payload.buyer, true, 70, 70);
            declarationToUpdate.Representative = MapParty(payload.representative, true, 70, 70);
            int numberOfPackages;
            // Counts are parsed leniently: "12" gives 12, while null, "" or "12a" gives null
            // instead of throwing.
            if (!String.IsNullOrEmpty(payload.totalPackages) && Int32.TryParse(payload.totalPackages, out numberOfPackages)) declarationToUpdate.TotalPackages = numberOfPackages;
            else declarationToUpdate.TotalPackages = null;
            int representativeStatus;
            // A missing or unparseable representative status becomes 0, not null as the other
            // parsed fields do.
            if (!String.IsNullOrEmpty(payload.representativeStatus) && Int32.TryParse(payload.representativeStatus, out representativeStatus)) declarationToUpdate.Representation = representativeStatus;
            else declarationToUpdate.Representation = 0;

            declarationToUpdate.DispatchCountry = payload.dispatchCountry;
            declarationToUpdate.DestinationCountry = payload.destinationCountry;
            int transportTypeOnArrival;
            if (!String.IsNullOrEmpty(payload.arrivalTransportType) && Int32.TryParse(payload.arrivalTransportType, out transportTypeOnArrival)) declarationToUpdate.TransportTypeOnArrival = transportTypeOnArrival;
            else declarationToUpdate.TransportTypeOnArrival = null;
            declarationToUpdate.TransportIdentityOnArrival = payload.arrivalTransportIdentity;
            declarationToUpdate.TransportCountryAtBorder = payload.borderTransportCountry;
            int borderTransportMode;
            if (!String.IsNullOrEmpty(payload.borderTransportMode) && Int32.TryParse(payload.borderTransportMode, out borderTransportMode)) declarationToUpdate.BorderTransportMode = borderTransportMode;
            else declarationToUpdate.BorderTransportMode = null;
            declarationToUpdate.NatureOfTransaction = payload.natureOfTransaction;
            int inlandTransportMode;
            // Inland transport mode follows the same rule as the other parsed modes: digits parse
            // to the number, and empty or non-numeric text gives null.
            if (!String.IsNullOrEmpty(payload.inlandTransportMode) && Int32.TryParse(payload.inlandTransportMode, out inlandTransportMode)) declarationToUpdate.InlandTransportMode = inlandTransportMode;
            else declarationToUpdate.InlandTransportMode = null;

            declarationToUpdate.DeliveryTerms = payload.deliveryTerms;
            // Delivery terms location is a choice element. ItemElementName decides which of the
            // two location fields receives Item, and the other is set to null.
            // deliveryTermsLocation is dereferenced without a check, so it must be present.
            if (payload.deliveryTermsLocation.ItemElementName == DeliveryTermsChoiceType.deliveryTermsLocation) { declarationToUpdate.DeliveryTermsLocation = payload.deliveryTermsLocation.Item; declarationToUpdate.DeliveryTermsUnLocation = null; }
            else { declarationToUpdate.DeliveryTermsUnLocation = payload.deliveryTermsLocation.Item; declarationToUpdate.DeliveryTermsLocation = null; }

            declarationToUpdate.InvoiceCurrency = payload.invoiceCurrency;
            if (payload.invoiceAmountSpecified) declarationToUpdate.InvoiceTotal = Convert.ToDecimal(payload.invoiceAmount);
            else declarationToUpdate.InvoiceTotal = null;
            // Like the invoice amount, the exchange rate is stored only when its Specified flag is
            // set. A set flag with a zero rate is stored as 0, and an unset flag clears it to
            // null.
            if (payload.invoiceExchangeRateSpecified) declarationToUpdate.ExchangeRate = Convert.ToDecimal(payload.invoiceExchangeRate);
            else declarationToUpdate.ExchangeRate = null;
            declarationToUpdate.GoodsLocationCountry = payload.goodsLocationCountry;
            declarationToUpdate.GoodsLocationType = payload.goodsLocationType;
            declarationToUpdate.GoodsLocationQualifier = payload.goodsLocationQualifier;
            declarationToUpdate.GoodsLocationDetail = payload.goodsLocationIdentification;
            declarationToUpdate.FirstDeferment = payload.firstDefermentNumber;
            declarationToUpdate.SecondDeferment = payload.secondDefermentNumber;
            // Type and identity are joined with no separator, and a null part counts as empty.
            // Type "R" with identity "123" gives "R123". The result is null only when both parts
            // are null or empty.
            declarationToUpdate.WarehouseIdentity = string.IsNullOrEmpty(payload.warehouseType) && string.IsNullOrEmpty(payload.warehouseIdentity) ? null : String.Format("{0}{1}", payload.warehouseType, payload.warehouseIdentity);
            declarationToUpdate.WarehouseSite = payload.warehouseSiteShortCode;
            declarationToUpdate.SupervisingOffice = payload.supervisingOffice;
            declarationToUpdate.PresentationOffice = payload.presentationOffice;
            if (payload.totalGrossMassSpecified) declarationToUpdate.GrossMass = Convert.ToDecimal(payload.totalGrossMass);
            else declarationToUpdate.GrossMass = null;

            // Clear the contents of the current ICdsAdditionAndDeductions in the value build up section before processing the updates
            declarationToUpdate.ValueBuildUp.OtherAdditionsAndDeductions.Clear();
            // Apportionment mode and airport of loading are reset with the list, so
            // MapAdditionsAndDeductions rebuilds the whole value build-up and no earlier value
            // survives.
            declarationToUpdate.ValueBuildUp.ApportionmentMode = null;
            declarationToUpdate.ValueBuildUp.AirportOfLoading = null;
            MapAdditionsAndDeductions(payload.additionsAndDeductions, payload.airportOfLoading, declarationToUpdate);

            // Each collection is cleared before its helper runs. Without the Clear, the mapped
            // entries would be appended to the old ones and duplicated.
            declarationToUpdate.AuthorisationHolders.Clear();
            MapAuthorisationHolders(payload.authorisationHolders, declarationToUpdate);

            declarationToUpdate.Containers.Clear();
            MapContainers(payload.containers, declarationToUpdate);

            declarationToUpdate.AdditionalSupplyChainActors.Clear();
            MapSupplyChainActors(payload.additionalSupplyChainActors, declarationToUpdate);

            declarationToUpdate.PreviousDocuments.Clear();
            MapPreviousDocuments(payload.previousDocuments, declarationToUpdate, null, null);

            declarationToUpdate.Guarantees.Clear();
            MapGuarantees(payload.guarantees, declarationToUpdate);

            declarationToUpdate.AdditionalFiscalReferences.Clear();
            MapFiscalReferences(payload.additionalFiscalReferences, declarationToUpdate);

            declarationToUpdate.AdditionalInformation.Clear();
            MapAdditionalInformation(payload.aiStatements, declarationToUpdate);

            // Items are mapped last, after all declaration-level collections.
            declarationToUpdate.DeclarationItems.Clear();
            MapItems(payload, declarationToUpdate);

            return declarationToUpdate;
        }
        #endregion IUpdateCdsDeclarationMapper<cdsImportSupplementaryDeclarationUpdate> Members

        #region Private Methods

        /// <summary>
        /// Items are read as full-declaration item updates. The invoice currency is applied as the
        /// price currency of every kept item. payload.items is iterated without a null check.
        /// </summary>
        private void MapItems(cdsImportSupplementaryDeclarationUpdate payload, ICdsDeclaration declarationToUpdate)
        {
            string declarationCurrency = payload.invoiceCurrency;

            foreach (cdsImportFullDeclarationItemUpdate i in payload.items)
                if (String.IsNullOrEmpty(i.commodityCode) || !i.commodityCode.Equals("DELETE")) declarationToUpdate.DeclarationItems.Add(MapItem(i, declarationCurrency));
        }

        private ICdsDeclarationItem MapItem(cdsImportFullDeclarationItemUpdate item, string declarationCurrency)
        {
            // Each item is a new entity, so nothing from the replaced item carries over.
            var sfItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();
            int itemNumber;
            // A missing or non-integer item number leaves the entity's default.
            if (!string.IsNullOrEmpty(item.itemNumber) && Int32.TryParse(item.itemNumber, out itemNumber)) sfItem.ItemNumber = itemNumber;
            sfItem.CommodityCode = item.commodityCode;
            sfItem.CommodityAdditionalCodes.Clear();
            MapCommodityAdditionalCodes(item.additionalCommodityCodes, sfItem);
            sfItem.ProcedureCode = item.procedureCode;
            sfItem.AdditionalProcedureCodes.Clear();
            MapAdditionalProcedureCodes(item.additionalProcedureCodes, sfItem);
            sfItem.GoodsDescription = item.goodsDescription;
            sfItem.CusCode = item.cusCode;
            MapOriginCountry(item.originCountry, item.countryOfPreferentialOrigin, item.origin, sfItem);
            sfItem.Preference = item.preference;
            sfItem.Quota = item.quota;
            sfItem.ItemPriceCurrency = declarationCurrency;
            // These optional values have no else branch, so an unset flag leaves the new entity's
            // default instead of null.
            if (item.itemPriceAmountSpecified) sfItem.ItemPrice = Convert.ToDecimal(item.itemPriceAmount);
            if (item.statisticalValueSpecified) sfItem.StatisticalValue = Convert.ToDecimal(item.statisticalValue);
            if (item.netMassSpecified) sfItem.NetMass = Convert.ToDecimal(item.netMass);
            if (item.grossMassSpecified) sfItem.GrossMass = Convert.ToDecimal(item.grossMass);
            if (item.supplementaryUnitsSpecified) sfItem.SupplementaryUnits = Convert.ToDecimal(item.supplementaryUnits);
            sfItem.ValuationMethod = item.valuationMethod;
            sfItem.ValuationIndicators = item.valuationIndicators;
            sfItem.DispatchCountry = item.dispatchCountry;
            sfItem.DestinationCountry = item.destinationCountry;
            sfItem.NatureOfTransaction = item.natureOfTransaction;
            // Item parties are mapped before the item's child collections. The exporter again
            // passes false, while seller and buyer pass true.
            sfItem.Exporter = MapParty(item.exporter, false, 70, 70);
            sfItem.Seller = MapParty(item.seller, true, 70, 70);
            sfItem.Buyer = MapParty(item.buyer, true, 70, 70);
            // Each item collection is cleared before its helper fills it, the same pattern as at
            // declaration level.
            sfItem.Taxlines.Clear();
            MapItemTaxLines(item.taxlines, sfItem);
            sfItem.Packages.Clear();
            MapItemPackages(item.packages, sfItem);
            sfItem.PreviousDocuments.Clear();
            MapItemPreviousDocuments(item.previousDocuments, sfItem);
            sfItem.Containers.Clear();
            MapItemContainers(item.containers, sfItem);
            sfItem.DocumentCertificateAuthorisationReferences.Clear();
            MapItemDocumentCertificates(item.documentsAndCertificates, sfItem);
            sfItem.FiscalReferences.Clear();
            MapItemFiscalReferences(item.additionalFiscalReferences, sfItem);
            // Item-level supply chain actors are mapped here, separately from the
            // declaration-level list handled in MapDeclarationUpdates.
            sfItem.SupplyChainActors.Clear();
            MapItemSupplyChainActors(item.additionalSupplyChainActors, sfItem);
            sfItem.AdditionsAndDeductions.Clear();
            MapItemAdditionsAndDeductions(item.additionsAndDeductions, sfItem);
            sfItem.AdditionalInformation.Clear();
            MapItemAdditionalInformations(item.aiStatements, sfItem);
            return sfItem;
        }

        #endregion
    }
}
