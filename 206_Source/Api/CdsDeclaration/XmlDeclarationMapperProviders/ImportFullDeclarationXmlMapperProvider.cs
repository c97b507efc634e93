/*
 * Converts a domain ICdsDeclaration into the XML text of a full import declaration. MapDeclaration
 * first fills a new cdsImportFullDeclaration header from the domain object. This covers plain
 * fields, two XML choice elements, optional numbers guarded by Specified flags, and collections
 * built by helpers inherited from CdsDeclarationXmlProviderBase. It then appends one mapped item
 * per declaration item and only then serializes the finished object, so every field must be set
 * before the serializer call. Each call builds its own object; the static logger and the injected
 * serializer are the only state shared between calls.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders
{
    /// <summary>
    /// Implements ICdsDeclarationXmlProvider for the full import declaration shape; the party,
    /// collection and code mappers called below come from the base class, which also receives the
    /// lookup service.
    /// </summary>
    public class ImportFullDeclarationXmlMapperProvider : CdsDeclarationXmlProviderBase, ICdsDeclarationXmlProvider
    {
        /// <summary>
        /// One logger for the whole class; inside a static initializer
        /// MethodBase.GetCurrentMethod().DeclaringType resolves to this class, so log entries are
        /// tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used once per call, at the very end of MapDeclaration, to turn the populated object
        /// graph into the returned string.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        public ImportFullDeclarationXmlMapperProvider(ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization)
            : base(lookupService)
        {
            m_XmlSerialization = xmlSerialization;
        }

        /// <summary>
        /// Returns the serializer's output for the declaration; the LRN is logged before and after
        /// mapping so a failing declaration can be identified from the debug log.
        /// </summary>
        public string MapDeclaration(ICdsDeclaration cdsDeclaration)
        {
            Logger.Debug(x => x.Message(string.Format("About to map Full import declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber)));

            #region [INITIALISE]
            // Empty strings for declaration type, trader reference and UCR become null so those
            // elements are left out rather than written empty. Nullable numbers likewise become
            // null when absent, and a Representation of zero is treated as no representative
            // status.
            var declarationData = new cdsImportFullDeclaration
            {
                localReferenceNumber = cdsDeclaration.LocalReferenceNumber,
                declarationType = string.IsNullOrEmpty(cdsDeclaration.DeclarationType) ? null : cdsDeclaration.DeclarationType,

                badge = cdsDeclaration.BadgeCode,
                traderReference = string.IsNullOrEmpty(cdsDeclaration.TraderReference) ? null : cdsDeclaration.TraderReference,
                declarationUcr = string.IsNullOrEmpty(cdsDeclaration.DeclarationUcr) ? null : cdsDeclaration.DeclarationUcr,
                exporter = MapParty(cdsDeclaration.Exporter),
                importer = MapParty(cdsDeclaration.Importer),
                declarant = MapParty(cdsDeclaration.Declarant),
                seller = MapParty(cdsDeclaration.Seller),
                buyer = MapParty(cdsDeclaration.Buyer),
                representative = MapParty(cdsDeclaration.Representative),

                totalPackages = cdsDeclaration.TotalPackages == null ? null : cdsDeclaration.TotalPackages.Value.ToString(),
                representativeStatus = cdsDeclaration.Representation == 0 ? null : cdsDeclaration.Representation.ToString(),

                dispatchCountry = cdsDeclaration.DispatchCountry,
                destinationCountry = cdsDeclaration.DestinationCountry,
                arrivalTransportType = cdsDeclaration.TransportTypeOnArrival == null ? null : cdsDeclaration.TransportTypeOnArrival.Value.ToString(),
                arrivalTransportIdentity = cdsDeclaration.TransportIdentityOnArrival,
                borderTransportCountry = cdsDeclaration.TransportCountryAtBorder,
                borderTransportMode = cdsDeclaration.BorderTransportMode == null ? null : cdsDeclaration.BorderTransportMode.Value.ToString(),
                natureOfTransaction = cdsDeclaration.NatureOfTransaction,
                inlandTransportMode = cdsDeclaration.InlandTransportMode == null ? null : cdsDeclaration.InlandTransportMode.Value.ToString(),
                deliveryTerms = cdsDeclaration.DeliveryTerms
            };

            #region [DELIVERY TERMS LOCATION]
            // Delivery terms location is an XML choice: a free-text location wins when present,
            // otherwise the UN/LOCODE is used. Both writes go into the existing
            // deliveryTermsLocation object, so this block needs that object to be non-null when
            // the header is created.
            if (!string.IsNullOrEmpty(cdsDeclaration.DeliveryTermsLocation))
            {
                declarationData.deliveryTermsLocation.Item = cdsDeclaration.DeliveryTermsLocation;
                declarationData.deliveryTermsLocation.ItemElementName = DeliveryTermsChoiceType.deliveryTermsLocation;
            }
            else
            {
                // Reached whenever the free-text location is empty, even if the UN/LOCODE is empty
                // too; that case is cleaned up by the check just below.
                declarationData.deliveryTermsLocation.Item = cdsDeclaration.DeliveryTermsUnLocation;
                declarationData.deliveryTermsLocation.ItemElementName = DeliveryTermsChoiceType.deliveryTermsUnLocode;
            }

            // When both sources are empty the whole choice element is dropped instead of
            // serializing an empty UN/LOCODE entry.
            if (string.IsNullOrEmpty(cdsDeclaration.DeliveryTermsLocation) && string.IsNullOrEmpty(cdsDeclaration.DeliveryTermsUnLocation))
            {
                declarationData.deliveryTermsLocation = null;
            }
            #endregion

            #region [MORE NULLABLE DECIMAL FIELDS]
            // Each optional decimal is converted to double and paired with its Specified flag.
            // XmlSerializer writes a value-type member only when its companion Specified property
            // is true, so an absent value produces no element instead of 0.
            declarationData.invoiceCurrency = cdsDeclaration.InvoiceCurrency;
            if (cdsDeclaration.InvoiceTotal.HasValue)
            {
                declarationData.invoiceAmount = Convert.ToDouble(cdsDeclaration.InvoiceTotal.Value);
                declarationData.invoiceAmountSpecified = true;
            }
            if (cdsDeclaration.ExchangeRate.HasValue)
            {
                declarationData.invoiceExchangeRate = Convert.ToDouble(cdsDeclaration.ExchangeRate.Value);
                declarationData.invoiceExchangeRateSpecified = true;
            }
            #endregion

            declarationData.goodsLocationCountry = cdsDeclaration.GoodsLocationCountry;
            declarationData.goodsLocationType = cdsDeclaration.GoodsLocationType;
            declarationData.goodsLocationQualifier = cdsDeclaration.GoodsLocationQualifier;
            declarationData.goodsLocationIdentification = cdsDeclaration.GoodsLocationDetail;

            declarationData.firstDefermentNumber = cdsDeclaration.FirstDeferment;
            declarationData.secondDefermentNumber = cdsDeclaration.SecondDeferment;

            #region [WAREHOUSE]
            // The stored warehouse identity packs the type and the identity together: the first
            // character is the type and the rest is the identity. For example "RABC" gives type
            // "R" and identity "ABC", while a one-character value gives an empty identity.
            if (!string.IsNullOrEmpty(cdsDeclaration.WarehouseIdentity))
            {
                declarationData.warehouseType = cdsDeclaration.WarehouseIdentity.Substring(0, 1);
                declarationData.warehouseIdentity = cdsDeclaration.WarehouseIdentity.Substring(1);
            }
            #endregion

            declarationData.warehouseSiteShortCode = cdsDeclaration.WarehouseSite;
            declarationData.supervisingOffice = cdsDeclaration.SupervisingOffice;
            declarationData.presentationOffice = cdsDeclaration.PresentationOffice;

            #region [GROSS MASS]
            if (cdsDeclaration.GrossMass.HasValue)
            {
                declarationData.totalGrossMass = Convert.ToDouble(cdsDeclaration.GrossMass.Value);
                declarationData.totalGrossMassSpecified = true;
            }
            #endregion

            // Declaration-level additions and deductions take the whole declaration, unlike the
            // collection mappers below, which receive one collection each.
            declarationData.additionsAndDeductions = MapAdditionsAndDeductions(cdsDeclaration);

            #region [COMPLEX COLLECTIONS]
            #region [AUTHORISATION HERE]
            declarationData.authorisationHolders = MapAuthorisationHolders(cdsDeclaration.AuthorisationHolders);
            #endregion
            #region [CONTAINERS HERE]
            declarationData.containers = MapContainers(cdsDeclaration.Containers);
            #endregion
            #region [SUPPLY CHAIN ACTORS HERE]
            declarationData.additionalSupplyChainActors = MapSupplyChainActors(cdsDeclaration.AdditionalSupplyChainActors);
            #endregion
            #region [PREVIOUS DOCUMENTS HERE]
            declarationData.previousDocuments = MapPreviousDocuments(cdsDeclaration.PreviousDocuments);
            #endregion
            #region [GUARANTEES HERE]
            declarationData.guarantees = MapGuarantees(cdsDeclaration.Guarantees);
            #endregion
            #region [FISCAL REFERENCES HERE]
            declarationData.additionalFiscalReferences = MapFiscalReferences(cdsDeclaration.AdditionalFiscalReferences);
            #endregion
            #region [ADDITIONAL INFO HERE]
            declarationData.aiStatements = MapAdditionalInformation(cdsDeclaration.AdditionalInformation);
            #endregion
            #endregion

            #region [TRADER DRESS REHEARSAL]
            // The test flag and its Specified companion are only set for a dress rehearsal;
            // otherwise both are left as the object was created.
            if (cdsDeclaration.IsTraderDressRehearsal)
            {
                declarationData.testDeclarationSpecified = true;
                declarationData.testDeclaration = true;
            }
            #endregion
            #endregion

            #region [MAP ITEMS HERE]
            // Items are mapped after the header so they are appended to the fully built
            // declaration object that is serialized next.
            MapItems(declarationData, cdsDeclaration);
            #endregion

            Logger.Debug(x => x.Message(string.Format("Completed mapping declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber)));

            Logger.Debug(x => x.Message("About to serialize mapped serializable data object to XML"));
            // Serialization happens last; any field assigned after this point would not appear in
            // the output.
            var returnData = m_XmlSerialization.SerializeObjectToXml(declarationData);
            Logger.Debug(x => x.Message("Finished serializing data object to XML"));
            return returnData;
        }

        #region [PRIVATES]

        /// <summary>
        /// Appends one mapped item per domain item to the declaration's existing items collection.
        /// With no items it logs a warning and returns, leaving the items collection as it was, so
        /// the declaration is still serialized.
        /// </summary>
        private void MapItems(cdsImportFullDeclaration declarationData, ICdsDeclaration cdsDeclaration)
        {
            if (!cdsDeclaration.DeclarationItems.Any())
            {
                Logger.Warn(x => x.Message(string.Format("No Item found for declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber)));
                return;
            }

            // Items are written in ascending ItemNumber order whatever order the domain collection
            // holds; OrderBy is stable, so items sharing a number keep their input order.
            foreach (var declarationItem in cdsDeclaration.DeclarationItems.OrderBy(x => x.ItemNumber))
                declarationData.items.Add(MapItems(declarationItem));
        }

        /// <summary>
        /// Builds one XML item from a domain item, using the same rules as the header: choice
        /// elements, Specified flags for optional numbers, and base-class mappers for nested
        /// collections.
        /// </summary>
        private cdsImportFullDeclarationItem MapItems(ICdsDeclarationItem domainItem)
        {
            var retVal = new cdsImportFullDeclarationItem
            {
                itemNumber = domainItem.ItemNumber.ToString(),
                commodityCode = domainItem.CommodityCode,
                additionalCommodityCodes = MapCommodityAdditionalCodes(domainItem.CommodityAdditionalCodes),
                procedureCode = domainItem.ProcedureCode,
                additionalProcedureCodes = MapAdditionalProcedureCodes(domainItem.AdditionalProcedureCodes),
                goodsDescription = domainItem.GoodsDescription,
                cusCode = domainItem.CusCode,
            };

            #region [ORIGIN COUNTRY CHOICE]
            // Origin is an XML choice where the plain country of origin takes precedence. For
            // example, origin "CN" with preferential origin "VN" writes only countryOfOrigin "CN",
            // and the preferential origin is used only when the plain one is empty.
            if (!string.IsNullOrEmpty(domainItem.CountryOfOrigin))
            {
                retVal.origin.Item = domainItem.CountryOfOrigin;
                retVal.origin.ItemElementName = CountryChoiceType.countryOfOrigin;
            }
            else if (!string.IsNullOrEmpty(domainItem.CountryPreferentialOrigin))
            {
                retVal.origin.Item = domainItem.CountryPreferentialOrigin;
                retVal.origin.ItemElementName = CountryChoiceType.countryOfPreferentialOrigin;
            }
            else
            {
                // Neither origin is present, so the origin element is removed rather than
                // serialized with no content.
                retVal.origin = null;
            }
            #endregion

            retVal.preference = domainItem.Preference;
            retVal.quota = domainItem.Quota;

            #region [ITEM PRICE AMOUNT]
            // The same Specified pattern applies to price, statistical value, net and gross mass
            // and supplementary units. A missing value leaves its flag false, so XmlSerializer
            // omits the element instead of writing 0.
            if (domainItem.ItemPrice.HasValue)
            {
                retVal.itemPriceAmount = Convert.ToDouble(domainItem.ItemPrice.Value);
                retVal.itemPriceAmountSpecified = true;
            }
            #endregion

            #region [STATISTICAL VALUE]
            if (domainItem.StatisticalValue.HasValue)
            {
                retVal.statisticalValue = Convert.ToDouble(domainItem.StatisticalValue.Value);
                retVal.statisticalValueSpecified = true;
            }
            #endregion

            #region [NET MASS]
            if (domainItem.NetMass.HasValue)
            {
                retVal.netMass = Convert.ToDouble(domainItem.NetMass.Value);
                retVal.netMassSpecified = true;
            }
            #endregion

            #region [GROSS MASS]
            if (domainItem.GrossMass.HasValue)
            {
                retVal.grossMass = Convert.ToDouble(domainItem.GrossMass.Value);
                retVal.grossMassSpecified = true;
            }
            #endregion

            #region [SUPPLEMENTARY UNITS]
            if (domainItem.SupplementaryUnits.HasValue)
            {
                retVal.supplementaryUnits = Convert.ToDouble(domainItem.SupplementaryUnits.Value);
                retVal.supplementaryUnitsSpecified = true;
            }
            #endregion

            retVal.valuationMethod = domainItem.ValuationMethod;
            retVal.valuationIndicators = domainItem.ValuationIndicators;
            retVal.dispatchCountry = domainItem.DispatchCountry;
            retVal.destinationCountry = domainItem.DestinationCountry;
            retVal.natureOfTransaction = domainItem.NatureOfTransaction;
            // Item-level parties go through the same MapParty helper as the header parties.
            retVal.exporter = MapParty(domainItem.Exporter);
            retVal.seller = MapParty(domainItem.Seller);
            retVal.buyer = MapParty(domainItem.Buyer);

            // Each nested collection of the item goes through the matching base-class mapper;
            // previous documents, containers, fiscal references, supply chain actors and AI
            // statements reuse the mappers used at declaration level.
            retVal.taxlines = MapTaxLines(domainItem.Taxlines);
            retVal.packages = MapPackages(domainItem.Packages);
            retVal.previousDocuments = MapPreviousDocuments(domainItem.PreviousDocuments);
            retVal.containers = MapContainers(domainItem.Containers);
            retVal.documentsAndCertificates = MapDocumentCertificates(domainItem.DocumentCertificateAuthorisationReferences);
            retVal.additionalFiscalReferences = MapFiscalReferences(domainItem.FiscalReferences);
            retVal.additionalSupplyChainActors = MapSupplyChainActors(domainItem.SupplyChainActors);
            retVal.aiStatements = MapAdditionalInformation(domainItem.AdditionalInformation);
            // Item additions and deductions take only the item's own collection, through a
            // separate mapper from the declaration-level MapAdditionsAndDeductions.
            retVal.additionsAndDeductions = MapItemAdditionsAndDeductions(domainItem.AdditionsAndDeductions);

            return retVal;
        }

        #endregion
    }
}
