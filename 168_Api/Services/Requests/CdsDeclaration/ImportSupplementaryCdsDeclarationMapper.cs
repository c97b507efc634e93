/*
 * Converts a supplementary import declaration into an ICdsDeclaration with ICdsDeclarationItem
 * children. Header mapping matches the full import mapper field for field, with two differences:
 * an optional acceptance date is copied, and the previous-documents helper receives "Y" where the
 * other two mappers pass "Z". The internal declaration type is looked up with this mapper's own
 * fixed Guid. Items are read as cdsImportFullDeclarationItem and go through the same per-item
 * steps as the full mapper, each taking the declaration's invoice currency.
 */
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    /// <summary>
    /// MapParty and every Map… helper called below are inherited from CdsDeclarationMapperBase.
    /// </summary>
    public class ImportSupplementaryCdsDeclarationMapper : CdsDeclarationMapperBase
    {
        /// <summary>
        /// Used only for the InternalDeclarationType lookup; the base also receives it.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Creates the declaration entity and one entity per item; the base also receives it.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ImportSupplementaryCdsDeclarationMapper(ISequoiaEntityLookupService lookupService,
                                       IDomainEntitiesProvider domainEntitiesProvider) :
            base(lookupService, domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public ICdsDeclaration MapDeclaration(cdsImportSupplementaryDeclaration declaration)
        {
            // Any property not set below keeps the value a newly created entity starts with.
            var declarationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();

            // Copied only when the Specified flag is set; otherwise IsTraderDressRehearsal stays
            // as created.
            if (declaration.testDeclarationSpecified)
            {
                declarationDomain.IsTraderDressRehearsal = declaration.testDeclaration;
            }

            declarationDomain.LocalReferenceNumber = declaration.localReferenceNumber;
            declarationDomain.DeclarationType = declaration.declarationType;
            declarationDomain.BadgeCode = declaration.badge;

            // AcceptanceDate is assigned as-is, only when acceptanceDateSpecified is set. Neither
            // the full nor the simplified mapper sets this property.
            if(declaration.acceptanceDateSpecified)
            {
                declarationDomain.AcceptanceDate = declaration.acceptanceDate;
            }

            declarationDomain.TraderReference = declaration.traderReference;
            // The filter is Id = '<guid>', using the Guid's default lowercase, hyphenated text.
            // This Guid is distinct from the ones in the full and simplified mappers.
            declarationDomain.InternalDeclarationType = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", new Guid("8178F155-2E18-4B3D-BA33-A89A00885D83")));

            // As in the full mapper, only the exporter gets the explicit false argument; the other
            // five parties use the one-argument form.
            declarationDomain.Exporter = MapParty(declaration.exporter, false);
            declarationDomain.Importer = MapParty(declaration.importer);
            declarationDomain.Declarant = MapParty(declaration.declarant);
            declarationDomain.Seller = MapParty(declaration.seller);
            declarationDomain.Buyer = MapParty(declaration.buyer);
            declarationDomain.Representative = MapParty(declaration.representative);

            // "7" sets TotalPackages to 7, while null, empty or "7.5" leave it unset, since
            // int.TryParse rejects a decimal point. The same guard applies to representative
            // status, arrival transport type, border transport mode and inland transport mode.
            int totalPackages;
            if (!string.IsNullOrEmpty(declaration.totalPackages) &&
                int.TryParse(declaration.totalPackages, out totalPackages))
            {
                declarationDomain.TotalPackages = totalPackages;
            }

            int representativeStatus;
            if (!string.IsNullOrEmpty(declaration.representativeStatus) &&
                int.TryParse(declaration.representativeStatus, out representativeStatus))
            {
                declarationDomain.Representation = representativeStatus;
            }

            declarationDomain.DispatchCountry = declaration.dispatchCountry;
            declarationDomain.DestinationCountry = declaration.destinationCountry;

            int arrivalTransportType;
            if (!string.IsNullOrEmpty(declaration.arrivalTransportType) &&
                int.TryParse(declaration.arrivalTransportType, out arrivalTransportType))
            {
                declarationDomain.TransportTypeOnArrival = arrivalTransportType;
            }

            declarationDomain.TransportIdentityOnArrival = declaration.arrivalTransportIdentity;
            declarationDomain.TransportCountryAtBorder = declaration.borderTransportCountry;

            int borderTransportMode;
            if (!string.IsNullOrEmpty(declaration.borderTransportMode) &&
                int.TryParse(declaration.borderTransportMode, out borderTransportMode))
            {
                declarationDomain.BorderTransportMode = borderTransportMode;
            }

            declarationDomain.NatureOfTransaction = declaration.natureOfTransaction;

            int inlandTransportMode;
            if (!string.IsNullOrEmpty(declaration.inlandTransportMode) &&
                int.TryParse(declaration.inlandTransportMode, out inlandTransportMode))
            {
                declarationDomain.InlandTransportMode = inlandTransportMode;
            }

            declarationDomain.DeliveryTerms = declaration.deliveryTerms;
            // deliveryTermsLocation must be present. Its Item goes to DeliveryTermsLocation when
            // the choice is deliveryTermsLocation and to DeliveryTermsUnLocation for any other
            // choice.
            if(declaration.deliveryTermsLocation.ItemElementName == DeliveryTermsChoiceType.deliveryTermsLocation)
            {
                declarationDomain.DeliveryTermsLocation = declaration.deliveryTermsLocation.Item;
            }
            else
            {
                declarationDomain.DeliveryTermsUnLocation = declaration.deliveryTermsLocation.Item;
            }
            
            declarationDomain.InvoiceCurrency = declaration.invoiceCurrency;

            // The amount, exchange rate and total gross mass are converted only when flagged as
            // specified. An absent value leaves the domain property unset rather than zero.
            if(declaration.invoiceAmountSpecified)
            {
                declarationDomain.InvoiceTotal = Convert.ToDecimal(declaration.invoiceAmount);
            }

            if(declaration.invoiceExchangeRateSpecified)
            {
                declarationDomain.ExchangeRate = Convert.ToDecimal(declaration.invoiceExchangeRate);
            }

            declarationDomain.GoodsLocationCountry = declaration.goodsLocationCountry;
            declarationDomain.GoodsLocationType = declaration.goodsLocationType;
            declarationDomain.GoodsLocationQualifier = declaration.goodsLocationQualifier;
            declarationDomain.GoodsLocationDetail = declaration.goodsLocationIdentification;

            declarationDomain.FirstDeferment = declaration.firstDefermentNumber;
            declarationDomain.SecondDeferment = declaration.secondDefermentNumber;
            // No separator is inserted: "R" and "1234567" give "R1234567". A null part contributes
            // nothing, so the result is an empty string, never null, when both are missing.
            declarationDomain.WarehouseIdentity = string.Format("{0}{1}", declaration.warehouseType,
                                                               declaration.warehouseIdentity);
            declarationDomain.WarehouseSite = declaration.warehouseSiteShortCode;

            declarationDomain.SupervisingOffice = declaration.supervisingOffice;
            declarationDomain.PresentationOffice = declaration.presentationOffice;

            if(declaration.totalGrossMassSpecified)
            {
                declarationDomain.GrossMass = Convert.ToDecimal(declaration.totalGrossMass);
            }

            // Previous documents get the declaration UCR with "Y" rather than the "Z" passed by
            // the full and simplified mappers. The other helpers take the same arguments as in the
            // full mapper.
            MapAdditionsAndDeductions(declaration.additionsAndDeductions, declaration.airportOfLoading, declarationDomain);
            MapAuthorisationHolders(declaration.authorisationHolders, declarationDomain);
            MapContainers(declaration.containers, declarationDomain);
            MapSupplyChainActors(declaration.additionalSupplyChainActors, declarationDomain);
            MapPreviousDocuments(declaration.previousDocuments, declarationDomain, declaration.declarationUcr, "Y");
            MapGuarantees(declaration.guarantees, declarationDomain);
            MapFiscalReferences(declaration.additionalFiscalReferences, declarationDomain);
            MapAdditionalInformation(declaration.aiStatements, declarationDomain);

            // Items are mapped last and take their currency from the source declaration, not from
            // declarationDomain.
            MapItems(declaration, declarationDomain);

            return declarationDomain;
        }

        /// <summary>
        /// Each element of items is handled as cdsImportFullDeclarationItem. items must be
        /// non-null; an empty array adds nothing, and source order is kept.
        /// </summary>
        private void MapItems(cdsImportSupplementaryDeclaration declaration, ICdsDeclaration declarationDomain)
        {
            var declarationCurrency = declaration.invoiceCurrency;

            foreach (cdsImportFullDeclarationItem item in declaration.items)
            {
                declarationDomain.DeclarationItems.Add(MapItem(item, declarationCurrency));
            }
        }

        /// <summary>
        /// Performs the same steps in the same order as the full mapper's MapItem, so the two
        /// produce identical items only while both are edited together.
        /// </summary>
        private ICdsDeclarationItem MapItem(cdsImportFullDeclarationItem item, string declarationCurrency)
        {
            var itemDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            int itemNumber;
            // A missing or non-integer item number leaves ItemNumber unset; no check ties it to
            // the item's position.
            if (!string.IsNullOrEmpty(item.itemNumber) && int.TryParse(item.itemNumber, out itemNumber))
            {
                itemDomain.ItemNumber = itemNumber;
            }

            itemDomain.CommodityCode = item.commodityCode;
            MapCommodityAdditionalCodes(item.additionalCommodityCodes, itemDomain);
            itemDomain.ProcedureCode = item.procedureCode;
            MapAdditionalProcedureCodes(item.additionalProcedureCodes, itemDomain);
            itemDomain.GoodsDescription = item.goodsDescription;
            itemDomain.CusCode = item.cusCode;
            MapOriginCountry(item.originCountry, item.countryOfPreferentialOrigin, item.origin, itemDomain);
            itemDomain.Preference = item.preference;
            itemDomain.Quota = item.quota;
            // Every item gets the declaration's invoice currency: an invoice in EUR makes every
            // ItemPriceCurrency EUR.
            itemDomain.ItemPriceCurrency = declarationCurrency;

            // Each optional numeric is converted with Convert.ToDecimal only when its Specified
            // flag is set; otherwise the property stays as created.
            if (item.itemPriceAmountSpecified)
            {
                itemDomain.ItemPrice = Convert.ToDecimal(item.itemPriceAmount);
            }

            if (item.statisticalValueSpecified)
            {
                itemDomain.StatisticalValue = Convert.ToDecimal(item.statisticalValue);
            }

            if (item.netMassSpecified)
            {
                itemDomain.NetMass = Convert.ToDecimal(item.netMass);
            }

            if (item.grossMassSpecified)
            {
                itemDomain.GrossMass = Convert.ToDecimal(item.grossMass);
            }

            if (item.supplementaryUnitsSpecified)
            {
                itemDomain.SupplementaryUnits = Convert.ToDecimal(item.supplementaryUnits);
            }

            itemDomain.ValuationMethod = item.valuationMethod;
            itemDomain.ValuationIndicators = item.valuationIndicators;
            itemDomain.DispatchCountry = item.dispatchCountry;
            itemDomain.DestinationCountry = item.destinationCountry;
            itemDomain.NatureOfTransaction = item.natureOfTransaction;

            // The exporter gets the explicit false second argument, while seller and buyer use the
            // one-argument form, matching the header.
            itemDomain.Exporter = MapParty(item.exporter, false);
            itemDomain.Seller = MapParty(item.seller);
            itemDomain.Buyer = MapParty(item.buyer);

            // Repeating groups are passed with the item entity to their base-class helpers, which
            // fill it in place.
            MapItemTaxLines(item.taxlines, itemDomain);
            MapItemPackages(item.packages, itemDomain);
            MapItemPreviousDocuments (item.previousDocuments, itemDomain);
            MapItemContainers(item.containers, itemDomain);
            MapItemDocumentCertificates(item.documentsAndCertificates, itemDomain);
            MapItemFiscalReferences(item.additionalFiscalReferences, itemDomain);
            MapItemSupplyChainActors(item.additionalSupplyChainActors, itemDomain);
            MapItemAdditionsAndDeductions(item.additionsAndDeductions, itemDomain);
            MapItemAdditionalInformations(item.aiStatements, itemDomain);

            return itemDomain;
        }
    }
}
