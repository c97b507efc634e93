/*
 * Overwrites an existing CDS import declaration entity in place with the contents of a full update
 * request, then returns that same instance. Scalar header fields are copied or parsed one by one,
 * with unparsable or unflagged numeric values stored as null (representation falls back to 0).
 * Each child collection is cleared and then refilled by a base-class helper, so the request
 * replaces rather than merges with the stored lists. Items are rebuilt last as new entities from
 * the domain entities provider, each priced in the header invoice currency, and any item whose
 * commodity code is exactly DELETE is left out.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    using System;

    using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    /// <summary>
    /// Maps the Update Import Full CDS Declaration Request to a Declaration Entity.
    /// </summary>
    public class UpdateImportFullCdsDeclarationMapper : CdsDeclarationMapperBase,
        IUpdateCdsDeclarationMapper<cdsImportFullDeclarationUpdate>
    {
        #region Fields

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateImportFullCdsDeclarationMapper"/> class.
        /// </summary>
        /// <param name="lookupService">
        /// The lookup service.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        public UpdateImportFullCdsDeclarationMapper(
            ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
            // Kept here as well as being handed to the base class because MapItem needs it to
            // create each new item entity.
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Maps payload entity to Sequoia CDS declaration entity
        /// </summary>
        /// <param name="payload">
        /// Update import declaration request
        /// </param>
        /// <param name="declarationToUpdate">
        /// The declaration to Update.
        /// </param>
        /// <returns>
        /// mapped cds declaration entity
        /// </returns>
        public ICdsDeclaration MapDeclarationUpdates(cdsImportFullDeclarationUpdate payload, ICdsDeclaration declarationToUpdate)
        {
            // Map declarationInfo
            declarationToUpdate.DeclarationType = payload.declarationType;
            // Plain strings are copied as they are, so a null or empty value in the request clears
            // the stored value.
            declarationToUpdate.TraderReference = payload.traderReference;

            declarationToUpdate.Exporter = MapParty(
                payload.exporter, false /* set as not mandatory as exporter can be supplied at item level */);

            // MapParty is a base-class helper; parties called without the second argument use that
            // helper's default.
            declarationToUpdate.Importer = MapParty(payload.importer);

            declarationToUpdate.Declarant = MapParty(payload.declarant);

            declarationToUpdate.Seller = MapParty(
                payload.seller, true  /* set address as mandatory in a declaration as it is not set at item level */);

            declarationToUpdate.Buyer = MapParty(
                payload.buyer, true /* set address as mandatory in a declaration as it is not set at item level */);

            declarationToUpdate.Representative = MapParty(payload.representative);

            // Each optional integer follows the same pattern: a value that parses replaces the
            // stored one, while a missing or non-numeric value such as "abc" sets it to null. A
            // value like "12" becomes 12.
            int packages;
            if (!string.IsNullOrEmpty(payload.totalPackages) && int.TryParse(payload.totalPackages, out packages))
            {
                declarationToUpdate.TotalPackages = packages;
            }
            else
            {
                declarationToUpdate.TotalPackages = null;
            }

            // Map declarationData
            int representativeStatus;
            if (!string.IsNullOrEmpty(payload.representativeStatus)
                && int.TryParse(payload.representativeStatus, out representativeStatus))
            {
                declarationToUpdate.Representation = representativeStatus;
            }
            else
            {
                // Unlike the other parsed integers, Representation is not nullable here, so a
                // missing or non-numeric status such as "x" becomes 0 rather than null.
                declarationToUpdate.Representation = 0;
            }

            declarationToUpdate.DispatchCountry = payload.dispatchCountry;

            declarationToUpdate.DestinationCountry = payload.destinationCountry;

            int arrivalTransportType;
            if (!string.IsNullOrEmpty(payload.arrivalTransportType)
                && int.TryParse(payload.arrivalTransportType, out arrivalTransportType))
            {
                declarationToUpdate.TransportTypeOnArrival = arrivalTransportType;
            }
            else
            {
                declarationToUpdate.TransportTypeOnArrival = null;
            }

            declarationToUpdate.TransportIdentityOnArrival = payload.arrivalTransportIdentity;

            declarationToUpdate.TransportCountryAtBorder = payload.borderTransportCountry;

            int borderTransportMode;
            if (!string.IsNullOrEmpty(payload.borderTransportMode)
                && int.TryParse(payload.borderTransportMode, out borderTransportMode))
            {
                declarationToUpdate.BorderTransportMode = borderTransportMode;
            }
            else
            {
                declarationToUpdate.BorderTransportMode = null;
            }

            declarationToUpdate.NatureOfTransaction = payload.natureOfTransaction;

            int inlandTransportMode;
            if (!string.IsNullOrEmpty(payload.inlandTransportMode)
                && int.TryParse(payload.inlandTransportMode, out inlandTransportMode))
            {
                declarationToUpdate.InlandTransportMode = inlandTransportMode;
            }
            else
            {
                declarationToUpdate.InlandTransportMode = null;
            }
            declarationToUpdate.DeliveryTerms = payload.deliveryTerms;

            // The request carries one choice element whose tag says which kind of location Item
            // holds. That element is read without a null check, so the request must supply
            // deliveryTermsLocation.
            if (payload.deliveryTermsLocation.ItemElementName == DeliveryTermsChoiceType.deliveryTermsLocation)
            {
                declarationToUpdate.DeliveryTermsLocation = payload.deliveryTermsLocation.Item;
                // The other location field is nulled so that a value of the other kind stored by
                // an earlier version does not survive alongside the new one.
                declarationToUpdate.DeliveryTermsUnLocation = null;
            }
            else
            {
                declarationToUpdate.DeliveryTermsUnLocation = payload.deliveryTermsLocation.Item;
                declarationToUpdate.DeliveryTermsLocation = null;
            }

            declarationToUpdate.InvoiceCurrency = payload.invoiceCurrency;
            // The Specified flag marks whether the amount was present in the request; when it is
            // false the amount is ignored and the total is cleared.
            if (payload.invoiceAmountSpecified)
            {
                // Convert.ToDecimal turns the request value into the decimal the entity stores.
                declarationToUpdate.InvoiceTotal = Convert.ToDecimal(payload.invoiceAmount);
            }
            else
            {
                declarationToUpdate.InvoiceTotal = null;
            }

            if (payload.invoiceExchangeRateSpecified)
            {
                declarationToUpdate.ExchangeRate = Convert.ToDecimal(payload.invoiceExchangeRate);
            }
            else
            {
                declarationToUpdate.ExchangeRate = null;
            }

            declarationToUpdate.GoodsLocationCountry = payload.goodsLocationCountry;
            declarationToUpdate.GoodsLocationType = payload.goodsLocationType;
            declarationToUpdate.GoodsLocationQualifier = payload.goodsLocationQualifier;
            declarationToUpdate.GoodsLocationDetail = payload.goodsLocationIdentification;

            declarationToUpdate.FirstDeferment = payload.firstDefermentNumber;

            declarationToUpdate.SecondDeferment = payload.secondDefermentNumber;

            // Type and identity are joined with no separator: type "R" and identity "1234567GB"
            // give "R1234567GB". If only one is present, it alone is stored; only when both are
            // null or empty is the identity cleared.
            declarationToUpdate.WarehouseIdentity =
                string.IsNullOrEmpty(payload.warehouseType) && string.IsNullOrEmpty(payload.warehouseIdentity)
                    ? null
                    : $"{payload.warehouseType}{payload.warehouseIdentity}";

            declarationToUpdate.WarehouseSite = payload.warehouseSiteShortCode;

            declarationToUpdate.SupervisingOffice = payload.supervisingOffice;

            declarationToUpdate.PresentationOffice = payload.presentationOffice;

            if (payload.totalGrossMassSpecified)
            {
                declarationToUpdate.GrossMass = Convert.ToDecimal(payload.totalGrossMass);
            }
            else
            {
                declarationToUpdate.GrossMass = null;
            }

            // Map Additions And Deductions

            // Clear first before mapping as new declaration will be recalculated and updated back
            declarationToUpdate.ValueBuildUp.OtherAdditionsAndDeductions.Clear();
            // These two fields are reset along with the list so that values from the stored
            // declaration cannot remain when the request leaves them out.
            declarationToUpdate.ValueBuildUp.AirportOfLoading = null;
            declarationToUpdate.ValueBuildUp.ApportionmentMode = null;

            // The airport of loading is passed together with the additions and deductions, so the
            // helper can set it on the value build-up that was just reset.
            MapAdditionsAndDeductions(payload.additionsAndDeductions, payload.airportOfLoading, declarationToUpdate);

            // Authorisation Holders
            declarationToUpdate.AuthorisationHolders.Clear();

            // From here on each collection is emptied and then handed to its helper. Entries from
            // the stored declaration therefore do not survive the update, and a request that omits
            // a list leaves it empty.
            MapAuthorisationHolders(payload.authorisationHolders, declarationToUpdate);

            // containers

            declarationToUpdate.Containers.Clear();
            MapContainers(payload.containers, declarationToUpdate);

            // Supply chain actors
            declarationToUpdate.AdditionalSupplyChainActors.Clear();
            MapSupplyChainActors(payload.additionalSupplyChainActors, declarationToUpdate);

            declarationToUpdate.PreviousDocuments.Clear();
            // Besides the list and the target declaration, this helper takes two more arguments;
            // both are passed as null here.
            MapPreviousDocuments(payload.previousDocuments, declarationToUpdate, null, null);

            declarationToUpdate.Guarantees.Clear();
            MapGuarantees(payload.guarantees, declarationToUpdate);

            declarationToUpdate.AdditionalFiscalReferences.Clear();
            MapFiscalReferences(payload.additionalFiscalReferences, declarationToUpdate);

            declarationToUpdate.AdditionalInformation.Clear();
            MapAdditionalInformation(payload.aiStatements, declarationToUpdate);

            // Items are cleared last so that every header-level mapping above is complete before
            // the item list is rebuilt from the request.
            declarationToUpdate.DeclarationItems.Clear();            

            MapItems(payload, declarationToUpdate);

            // The same instance that was passed in is returned after being changed in place; no
            // copy is made.
            return declarationToUpdate;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps Payload items to Sequoia CDS Declaration Item Entity
        /// </summary>
        /// <param name="payload">
        /// Payload of valid Update Import Request
        /// </param>
        /// <param name="declarationToUpdate">
        /// The declaration to Update.
        /// </param>
        private void MapItems(cdsImportFullDeclarationUpdate payload, ICdsDeclaration declarationToUpdate)
        {
            // Items carry no currency of their own in this mapping; each item price is expressed
            // in the header invoice currency.
            var declarationCurrency = payload.invoiceCurrency;

            // The loop runs over payload.items without a null check, so the request must supply an
            // item list, even an empty one.
            foreach (var item in payload.items)
            { 
                // The check uses an exact, case-sensitive match, so only "DELETE" skips an item
                // while "delete" is kept. Items with a null or empty commodity code are still
                // mapped. Because DeclarationItems was cleared beforehand, a skipped item is
                // removed from the declaration.
                if (string.IsNullOrEmpty(item.commodityCode) || !item.commodityCode.Equals("DELETE"))
                {
                    declarationToUpdate.DeclarationItems.Add(this.MapItem(item, declarationCurrency));
                }
            }
        }

        /// <summary>
        /// Maps item payload to Declaration Item Entity
        /// </summary>
        /// <param name="item">
        /// Item item.
        /// </param>
        /// <param name="declarationCurrency">
        /// The declaration Currency.
        /// </param>
        /// <returns>
        /// The <see cref="ICdsDeclarationItem"/>.
        /// </returns>
        private ICdsDeclarationItem MapItem(cdsImportFullDeclarationItemUpdate item, string declarationCurrency)
        {
            // Each item is a new entity from the provider rather than an existing item matched by
            // number, so no item state carries over from the stored declaration.
            var eItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            int itemNumber;

            // An item number that is missing or does not parse leaves ItemNumber as the provider
            // created it, instead of setting it to null as the header fields do.
            if (!string.IsNullOrEmpty(item.itemNumber)
                && int.TryParse(item.itemNumber, out itemNumber))
            {
                eItem.ItemNumber = itemNumber;
            }

            eItem.CommodityCode = item.commodityCode;

            // Each collection on the new item is cleared before its helper fills it, so the item
            // holds only what the request supplies for it.
            eItem.CommodityAdditionalCodes.Clear();
            this.MapCommodityAdditionalCodes(item.additionalCommodityCodes, eItem);

            eItem.ProcedureCode = item.procedureCode;

            eItem.AdditionalProcedureCodes.Clear();
            this.MapAdditionalProcedureCodes(item.additionalProcedureCodes, eItem);

            eItem.GoodsDescription = item.goodsDescription;
            eItem.CusCode = item.cusCode;

            // Origin country, preferential origin and origin are passed together to one base-class
            // helper rather than copied one at a time.
            this.MapOriginCountry(item.originCountry, item.countryOfPreferentialOrigin, item.origin, eItem);

            eItem.Preference = item.preference;
            eItem.Quota = item.quota;

            eItem.ItemPriceCurrency = declarationCurrency;

            // For items, a false Specified flag leaves the property as the provider created it,
            // whereas the header code sets the matching fields to null.
            if (item.itemPriceAmountSpecified)
            {
                eItem.ItemPrice = Convert.ToDecimal(item.itemPriceAmount);
            }
            
            if (item.statisticalValueSpecified)
            {
                eItem.StatisticalValue = Convert.ToDecimal(item.statisticalValue);
            }

            if (item.netMassSpecified)
            {
                eItem.NetMass = Convert.ToDecimal(item.netMass);
            }

            if (item.grossMassSpecified)
            {
                eItem.GrossMass = Convert.ToDecimal(item.grossMass);
            }

            if (item.supplementaryUnitsSpecified)
            {
                eItem.SupplementaryUnits = Convert.ToDecimal(item.supplementaryUnits);
            }

            eItem.ValuationMethod = item.valuationMethod;
            eItem.ValuationIndicators = item.valuationIndicators;

            eItem.DispatchCountry = item.dispatchCountry;
            eItem.DestinationCountry = item.destinationCountry;
            eItem.NatureOfTransaction = item.natureOfTransaction;

            // The same party helper as the header is used with the same flags: not mandatory for
            // the exporter, mandatory for seller and buyer.
            eItem.Exporter = MapParty(item.exporter, false);
            eItem.Seller = MapParty(item.seller, true);
            eItem.Buyer = MapParty(item.buyer, true);

            // The item's own lists are then cleared and rebuilt from the request, one after
            // another, each through its own base-class helper.
            eItem.Taxlines.Clear();
            this.MapItemTaxLines(item.taxlines, eItem);

            eItem.Packages.Clear();
            this.MapItemPackages(item.packages, eItem);

            eItem.PreviousDocuments.Clear();
            this.MapItemPreviousDocuments(item.previousDocuments, eItem);

            eItem.Containers.Clear();
            this.MapItemContainers(item.containers, eItem);

            eItem.DocumentCertificateAuthorisationReferences.Clear();
            this.MapItemDocumentCertificates(item.documentsAndCertificates, eItem);

            eItem.FiscalReferences.Clear();
            this.MapItemFiscalReferences(item.additionalFiscalReferences, eItem);

            eItem.SupplyChainActors.Clear();
            this.MapItemSupplyChainActors(item.additionalSupplyChainActors, eItem);
            
            eItem.AdditionsAndDeductions.Clear();
            this.MapItemAdditionsAndDeductions(item.additionsAndDeductions, eItem);
            
            eItem.AdditionalInformation.Clear();
            this.MapItemAdditionalInformations(item.aiStatements, eItem);

            // The finished item goes back to MapItems, which adds it to the declaration's item
            // list in request order.
            return eItem;
        }

        #endregion
    }
}
