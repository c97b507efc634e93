/*
 * Converts a simplified import declaration into an ICdsDeclaration with ICdsDeclarationItem
 * children, following the same flow as the full import mapper. It creates the entity, copies and
 * parses header fields, sets the internal declaration type using this mapper's own fixed Guid,
 * delegates repeating groups to the base helpers, and maps items last. The source carries fewer
 * fields, so the header gets no Seller, Buyer, ExchangeRate, TransportCountryAtBorder,
 * InlandTransportMode or NatureOfTransaction. Items likewise get no statistical value, valuation
 * indicators, nature of transaction, seller, buyer or supply chain actors. Every item takes its
 * price currency from the declaration's invoice currency.
 */
using System;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    /// <summary>
    /// Shares CdsDeclarationMapperBase with the full and supplementary mappers; MapParty and every
    /// Map… helper called here come from that base.
    /// </summary>
    public class ImportSimplifiedCdsDeclarationMapper : CdsDeclarationMapperBase
    {
        /// <summary>
        /// Used only to resolve InternalDeclarationType; the same instance is also handed to the
        /// base.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Creates the declaration entity and one entity per item.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ImportSimplifiedCdsDeclarationMapper(ISequoiaEntityLookupService lookupService,
                                       IDomainEntitiesProvider domainEntitiesProvider) :
            base(lookupService, domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public ICdsDeclaration MapDeclaration(cdsImportSimplifiedDeclaration declaration)
        {
            // Properties not assigned below keep the values of a newly created entity.
            var declarationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();

            // Copied only when the Specified flag is set; otherwise IsTraderDressRehearsal is left
            // as created.
            if (declaration.testDeclarationSpecified)
            {
                declarationDomain.IsTraderDressRehearsal = declaration.testDeclaration;
            }

            declarationDomain.LocalReferenceNumber = declaration.localReferenceNumber;
            declarationDomain.DeclarationType = declaration.declarationType;
            declarationDomain.BadgeCode = declaration.badge;
            declarationDomain.TraderReference = declaration.traderReference;

            // The filter text is Id = '<guid>', with the Guid in its default lowercase, hyphenated
            // form. This Guid differs from the ones used by the full and supplementary mappers.
            declarationDomain.InternalDeclarationType = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", new Guid("53E23F3C-B7C8-494D-93EF-A89A0088406D")));

            // Only four header parties are mapped: the exporter with the explicit false argument,
            // the rest with the one-argument form.
            declarationDomain.Exporter = MapParty(declaration.exporter, false);
            declarationDomain.Importer = MapParty(declaration.importer);
            declarationDomain.Declarant = MapParty(declaration.declarant);
            declarationDomain.Representative = MapParty(declaration.representative);

            // Parsed only when non-empty and a valid int: "5" sets TotalPackages to 5, while
            // "five" leaves it unset with no exception. The same guard applies to representative
            // status, arrival transport type and border transport mode.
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

            int borderTransportMode;
            if (!string.IsNullOrEmpty(declaration.borderTransportMode) &&
                int.TryParse(declaration.borderTransportMode, out borderTransportMode))
            {
                declarationDomain.BorderTransportMode = borderTransportMode;
            }

            declarationDomain.DeliveryTerms = declaration.deliveryTerms;
            // deliveryTermsLocation must be present. Its Item goes to DeliveryTermsLocation when
            // the choice is deliveryTermsLocation and to DeliveryTermsUnLocation otherwise, so
            // only one of the two is set.
            if(declaration.deliveryTermsLocation.ItemElementName == DeliveryTermsChoiceType.deliveryTermsLocation)
            {
                declarationDomain.DeliveryTermsLocation = declaration.deliveryTermsLocation.Item;
            }
            else
            {
                declarationDomain.DeliveryTermsUnLocation = declaration.deliveryTermsLocation.Item;
            }

            declarationDomain.InvoiceCurrency = declaration.invoiceCurrency;

            // This mapper sets no exchange rate. Only the invoice amount is converted, and only
            // when it is flagged as specified.
            if (declaration.invoiceAmountSpecified)
            {
                declarationDomain.InvoiceTotal = Convert.ToDecimal(declaration.invoiceAmount);
            }

            declarationDomain.GoodsLocationCountry = declaration.goodsLocationCountry;
            declarationDomain.GoodsLocationType = declaration.goodsLocationType;
            declarationDomain.GoodsLocationQualifier = declaration.goodsLocationQualifier;
            declarationDomain.GoodsLocationDetail = declaration.goodsLocationIdentification;
            
            declarationDomain.FirstDeferment = declaration.firstDefermentNumber;
            declarationDomain.SecondDeferment = declaration.secondDefermentNumber;
            // Type and identity are joined without a separator, and null parts become empty. So
            // "R" plus "1234567" gives "R1234567", and two missing parts give an empty string
            // rather than null.
            declarationDomain.WarehouseIdentity = string.Format("{0}{1}", declaration.warehouseType,
                                                               declaration.warehouseIdentity);
            declarationDomain.WarehouseSite = declaration.warehouseSiteShortCode;

            declarationDomain.SupervisingOffice = declaration.supervisingOffice;
            declarationDomain.PresentationOffice = declaration.presentationOffice;

            if(declaration.totalGrossMassSpecified)
            {
                declarationDomain.GrossMass = Convert.ToDecimal(declaration.totalGrossMass);
            }
            
            // These are the same base helpers the full mapper calls, in a different order.
            // Additions and deductions come after previous documents here, and previous documents
            // again receive the UCR and "Z".
            MapAuthorisationHolders(declaration.authorisationHolders, declarationDomain);
            MapContainers(declaration.containers, declarationDomain);
            MapSupplyChainActors(declaration.additionalSupplyChainActors, declarationDomain);
            MapPreviousDocuments(declaration.previousDocuments, declarationDomain, declaration.declarationUcr, "Z");
            MapAdditionsAndDeductions(declaration.additionsAndDeductions, declaration.airportOfLoading, declarationDomain);
            MapGuarantees(declaration.guarantees, declarationDomain);
            MapFiscalReferences(declaration.additionalFiscalReferences, declarationDomain);
            MapAdditionalInformation(declaration.aiStatements, declarationDomain);

            // Items read their currency from the source declaration, not from declarationDomain,
            // so this call's position does not affect it.
            MapItems(declaration, declarationDomain);

            return declarationDomain;
        }

        /// <summary>
        /// items must be non-null. Items are appended in source order, and an empty array adds
        /// none.
        /// </summary>
        private void MapItems(cdsImportSimplifiedDeclaration declaration, ICdsDeclaration declarationDomain)
        {
            var invoiceCurrency = declaration.invoiceCurrency;

            foreach (cdsImportSimplifiedDeclarationItem item in declaration.items)
            {
                declarationDomain.DeclarationItems.Add(MapItem(item, invoiceCurrency));
            }
        }

        /// <summary>
        /// Per-item mapping limited to the simplified fields. ItemPriceCurrency is always the
        /// declaration's invoice currency, whatever the item carries.
        /// </summary>
        private ICdsDeclarationItem MapItem(cdsImportSimplifiedDeclarationItem item, string declarationCurrency)
        {
            var itemDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            // A missing or non-integer item number leaves ItemNumber unset rather than failing the
            // whole declaration.
            int itemNumber;
            if (!string.IsNullOrEmpty(item.itemNumber) && int.TryParse(item.itemNumber, out itemNumber))
            {
                itemDomain.ItemNumber = itemNumber;
            }

            itemDomain.CommodityCode = item.commodityCode;
            MapCommodityAdditionalCodes(item.additionalCommodityCodes, itemDomain);
            itemDomain.ValuationMethod = item.valuationMethod;
            itemDomain.DestinationCountry = item.destinationCountry;
            itemDomain.ProcedureCode = item.procedureCode;
            MapAdditionalProcedureCodes(item.additionalProcedureCodes, itemDomain);
            itemDomain.GoodsDescription = item.goodsDescription;
            itemDomain.CusCode = item.cusCode;
            MapOriginCountry(item.originCountry, item.countryOfPreferentialOrigin, item.origin, itemDomain);
            itemDomain.Preference = item.preference;
            itemDomain.Quota = item.quota;
            itemDomain.ItemPriceCurrency = declarationCurrency;

            // Price, masses and supplementary units are converted only when their Specified flags
            // are set; a simplified item has no statistical value to map.
            if(item.itemPriceAmountSpecified)
            {
                itemDomain.ItemPrice = Convert.ToDecimal(item.itemPriceAmount);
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

            itemDomain.DispatchCountry = item.dispatchCountry;

            // Repeating groups go to the base helpers with the item entity; no supply chain actors
            // are mapped for simplified items.
            MapItemPackages(item.packages, itemDomain);
            MapItemPreviousDocuments(item.previousDocuments, itemDomain);
            MapItemContainers(item.containers, itemDomain);
            MapItemDocumentCertificates(item.documentsAndCertificates, itemDomain);
            MapItemAdditionalInformations(item.aiStatements, itemDomain);
            MapItemAdditionsAndDeductions(item.additionsAndDeductions, itemDomain);
            MapItemFiscalReferences(item.additionalFiscalReferences, itemDomain);
            MapItemTaxLines(item.taxlines, itemDomain);
           
            // The exporter is the only party set on a simplified item. It is mapped after the
            // collections, with the explicit false argument.
            itemDomain.Exporter = MapParty(item.exporter, false);
            
            return itemDomain;
        }
    }
}
