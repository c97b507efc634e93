/*
 * Converts a CDS import supplementary declaration from the domain model into the serializable
 * cdsImportSupplementaryDeclaration object graph, then serializes that graph to an XML string.
 * MapDeclaration copies header fields, resolves either/or choice elements and optional numeric
 * values, and fills the collections through the mapping helpers of CdsDeclarationXmlProviderBase.
 * It then calls MapItems to append one item element per declaration item, ordered by item number.
 * The injected IXmlSerialization is used only at the very end, so the whole object graph is
 * finished before any XML is produced.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using deliveryTermsLocation = CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.deliveryTermsLocation;

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders
{
    /// <summary>
    /// Maps an ICdsDeclaration entity to an xml string representation
    /// that can be dispatched to the CDS.
    /// </summary>
    public class ImportSupplementaryDeclarationXmlMapperProvider : CdsDeclarationXmlProviderBase, ICdsDeclarationXmlProvider
    {
        /// <summary>
        /// The log.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Serializer supplied through the constructor, used once per MapDeclaration call to turn
        /// the finished object graph into the returned XML string.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// The lookup service goes straight to the base class; this class keeps only the
        /// serializer.
        /// </summary>
        public ImportSupplementaryDeclarationXmlMapperProvider(ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization)
            : base(lookupService)
        {
            m_XmlSerialization = xmlSerialization;
        }

        /// <summary>
        /// Maps an ICdsDeclaration entity to an xml string representation that can be dispatched to the CDS.
        /// </summary>
        public string MapDeclaration(ICdsDeclaration cdsDeclaration)
        {
            Logger.Debug(x => x.Message(String.Format("About to map Full import declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber)));

            // Empty strings for declaration type, trader reference and UCR are turned into null,
            // so an empty value is treated as absent. Nullable numbers such as TotalPackages or
            // the transport modes become text, or null when they have no value. Representation
            // uses zero to mean not set, and a non-zero value is sent as its string form.
            // AcceptanceDate is paired with its Specified flag, so the default DateTime is only
            // used when the flag is false. The test flag is marked as specified only when the
            // declaration is a dress rehearsal.
            var declarationData = new cdsImportSupplementaryDeclaration
                {
                    localReferenceNumber = cdsDeclaration.LocalReferenceNumber, //Mandatoy
                    declarationType = String.IsNullOrEmpty(cdsDeclaration.DeclarationType) ? null : cdsDeclaration.DeclarationType,
                    badge = cdsDeclaration.BadgeCode,
                    traderReference = String.IsNullOrEmpty(cdsDeclaration.TraderReference) ? null : cdsDeclaration.TraderReference,
                    declarationUcr = String.IsNullOrEmpty(cdsDeclaration.DeclarationUcr) ? null : cdsDeclaration.DeclarationUcr,
                    acceptanceDate = cdsDeclaration.AcceptanceDate != null ? cdsDeclaration.AcceptanceDate.Value : new DateTime(),
                    acceptanceDateSpecified = cdsDeclaration.AcceptanceDate != null,
                    exporter = MapParty(cdsDeclaration.Exporter),
                    importer = MapParty(cdsDeclaration.Importer),
                    declarant = MapParty(cdsDeclaration.Declarant),
                    seller = MapParty(cdsDeclaration.Seller),
                    buyer = MapParty(cdsDeclaration.Buyer),
                    representative = MapParty(cdsDeclaration.Representative),
                    totalPackages = cdsDeclaration.TotalPackages != null ? cdsDeclaration.TotalPackages.GetValueOrDefault().ToString() : null,
                    representativeStatus = cdsDeclaration.Representation != 0 ? cdsDeclaration.Representation.ToString() : null,
                    dispatchCountry = cdsDeclaration.DispatchCountry, //Mandatoy
                    destinationCountry = cdsDeclaration.DestinationCountry, //Mandatoy
                    arrivalTransportType = cdsDeclaration.TransportTypeOnArrival != null ? cdsDeclaration.TransportTypeOnArrival.GetValueOrDefault().ToString() : null,
                    arrivalTransportIdentity = cdsDeclaration.TransportIdentityOnArrival,
                    borderTransportCountry = cdsDeclaration.TransportCountryAtBorder,
                    borderTransportMode = cdsDeclaration.BorderTransportMode != null ? cdsDeclaration.BorderTransportMode.GetValueOrDefault().ToString() : null,
                    natureOfTransaction = cdsDeclaration.NatureOfTransaction, //Mandatoy
                    inlandTransportMode = cdsDeclaration.InlandTransportMode != null ? cdsDeclaration.InlandTransportMode.GetValueOrDefault().ToString() : null,
                    deliveryTerms = cdsDeclaration.DeliveryTerms,
                    invoiceCurrency = cdsDeclaration.InvoiceCurrency,
                    goodsLocationCountry = cdsDeclaration.GoodsLocationCountry,  //Mandatoy
                    goodsLocationType = cdsDeclaration.GoodsLocationType,  //Mandatoy
                    goodsLocationQualifier = cdsDeclaration.GoodsLocationQualifier,
                    goodsLocationIdentification = cdsDeclaration.GoodsLocationDetail,
                    firstDefermentNumber = cdsDeclaration.FirstDeferment,
                    secondDefermentNumber = cdsDeclaration.SecondDeferment,
                    warehouseSiteShortCode = cdsDeclaration.WarehouseSite,
                    supervisingOffice = cdsDeclaration.SupervisingOffice,
                    presentationOffice = cdsDeclaration.PresentationOffice, //Mandatoy
                    testDeclarationSpecified = cdsDeclaration.IsTraderDressRehearsal,
                    testDeclaration = cdsDeclaration.IsTraderDressRehearsal
                };

            // Delivery terms location is a choice element: a free-text location wins over a
            // UN/LOCODE, and ItemElementName records which of the two the Item holds.
            if (!String.IsNullOrEmpty(cdsDeclaration.DeliveryTermsLocation))
            {
                // This writes into the deliveryTermsLocation object already held by the new
                // declaration, not into a new object.
                declarationData.deliveryTermsLocation.Item = cdsDeclaration.DeliveryTermsLocation;
                declarationData.deliveryTermsLocation.ItemElementName = DeliveryTermsChoiceType.deliveryTermsLocation;
            }
            else
            {
                // This branch runs whenever the free-text location is empty, even if the UN/LOCODE
                // is empty too; the check below handles that case.
                declarationData.deliveryTermsLocation.Item = cdsDeclaration.DeliveryTermsUnLocation;
                declarationData.deliveryTermsLocation.ItemElementName = DeliveryTermsChoiceType.deliveryTermsUnLocode;
            }

            // This check must follow the branch above. When both sources are empty it drops the
            // choice element completely, discarding the empty UN/LOCODE value just written.
            if (String.IsNullOrEmpty(cdsDeclaration.DeliveryTermsLocation) && string.IsNullOrEmpty(cdsDeclaration.DeliveryTermsUnLocation))
            {
                declarationData.deliveryTermsLocation = null;
            }

            // Invoice total, exchange rate and gross mass follow one pattern: they are converted
            // to double and their Specified flag is set only when a value exists. When there is no
            // value, the field and flag keep their defaults.
            if(cdsDeclaration.InvoiceTotal != null)
            {
                declarationData.invoiceAmount = Convert.ToDouble(cdsDeclaration.InvoiceTotal.Value);
                declarationData.invoiceAmountSpecified = true;
            }

            if(cdsDeclaration.ExchangeRate != null)
            {
                declarationData.invoiceExchangeRate = Convert.ToDouble(cdsDeclaration.ExchangeRate.Value);
                declarationData.invoiceExchangeRateSpecified = true;
            }

            if (!String.IsNullOrEmpty(cdsDeclaration.WarehouseIdentity))
            {
                // The warehouse identity string is split into two parts. Its first character
                // becomes the warehouse type and the rest becomes the identity; for example
                // "R1234567" gives type "R" and identity "1234567". A single-character value
                // leaves the identity as an empty string.
                declarationData.warehouseType = cdsDeclaration.WarehouseIdentity.Substring(0, 1);
                declarationData.warehouseIdentity = cdsDeclaration.WarehouseIdentity.Substring(1);
            }

            if(cdsDeclaration.GrossMass != null)
            {
                declarationData.totalGrossMass = Convert.ToDouble(cdsDeclaration.GrossMass.Value);
                declarationData.totalGrossMassSpecified = true;
            }

            // Each header-level collection is filled by its own helper from the matching domain
            // collection. The additions and deductions helper gets the whole declaration, not just
            // one collection.
            declarationData.additionsAndDeductions = MapAdditionsAndDeductions(cdsDeclaration);
            declarationData.authorisationHolders = MapAuthorisationHolders(cdsDeclaration.AuthorisationHolders);
            declarationData.containers = MapContainers(cdsDeclaration.Containers);
            declarationData.additionalSupplyChainActors = MapSupplyChainActors(cdsDeclaration.AdditionalSupplyChainActors);
            declarationData.previousDocuments = MapPreviousDocuments(cdsDeclaration.PreviousDocuments);
            declarationData.guarantees = MapGuarantees(cdsDeclaration.Guarantees);
            declarationData.additionalFiscalReferences = MapFiscalReferences(cdsDeclaration.AdditionalFiscalReferences);
            declarationData.aiStatements = MapAdditionalInformation(cdsDeclaration.AdditionalInformation);
         
            // Items are appended after every header field is set, and the object is only
            // serialized after that.
            MapItems(declarationData, cdsDeclaration);

            Logger.Debug(x => x.Message(String.Format("Completed mapping declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber)));
            Logger.Debug(x => x.Message("About to serialize mapped serializable data object to XML"));
            // Serialization is the last step, so any change made to declarationData after this
            // line would not appear in the returned XML.
            var xml = m_XmlSerialization.SerializeObjectToXml(declarationData);
            Logger.Debug(x => x.Message("Finished serializing data object to XML"));
            return xml;
        }

        /// <summary>
        /// Appends one mapped item to declarationData.items for each domain item. When the
        /// declaration has no items it logs a warning and returns, leaving the items collection
        /// unchanged rather than failing.
        /// </summary>
        private void MapItems(cdsImportSupplementaryDeclaration declarationData, ICdsDeclaration cdsDeclaration)
        {
            if (!cdsDeclaration.DeclarationItems.Any())
            {
                Logger.Warn(x => x.Message(String.Format("No Item found for declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber)));
                return;
            }
            // Items are sorted by ItemNumber before mapping, so the XML order follows item numbers
            // and not the order of the domain collection. For example, items numbered 3, 1, 2 are
            // written as 1, 2, 3.
            foreach (var item in cdsDeclaration.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                declarationData.items.Add(MapItems(item));
            }
        }

        /// <summary>
        /// Builds one cdsImportFullDeclarationItem from a domain item. This overload shares its
        /// name with the collection-level MapItems above and differs only by its parameter type.
        /// </summary>
        private cdsImportFullDeclarationItem MapItems(ICdsDeclarationItem domainItem)
        {
            var declarationItem = new cdsImportFullDeclarationItem
            {
                itemNumber = domainItem.ItemNumber.ToString(),
                commodityCode = domainItem.CommodityCode,
                additionalCommodityCodes = MapCommodityAdditionalCodes(domainItem.CommodityAdditionalCodes),
                procedureCode = domainItem.ProcedureCode,
                additionalProcedureCodes = MapAdditionalProcedureCodes(domainItem.AdditionalProcedureCodes),
                goodsDescription = domainItem.GoodsDescription,
                cusCode = domainItem.CusCode //Mandatoy
            };

            // Origin is a choice element. Country of origin takes priority over country of
            // preferential origin, and ItemElementName marks which one is present. When both are
            // empty, the origin element is set to null so it is left out.
            if(!string.IsNullOrEmpty(domainItem.CountryOfOrigin))
            {
                declarationItem.origin.Item = domainItem.CountryOfOrigin;
                declarationItem.origin.ItemElementName = CountryChoiceType.countryOfOrigin;
            }
            else if (!string.IsNullOrEmpty(domainItem.CountryPreferentialOrigin))
            {
                declarationItem.origin.Item = domainItem.CountryPreferentialOrigin;
                declarationItem.origin.ItemElementName = CountryChoiceType.countryOfPreferentialOrigin;
            }
            else
            {
                declarationItem.origin = null;
            }

            declarationItem.preference = domainItem.Preference;
            declarationItem.quota = domainItem.Quota;

            // Price, statistical value, net mass, gross mass and supplementary units are each
            // converted to double. Their Specified flag is set only when the domain value is not
            // null.
            if (domainItem.ItemPrice != null)
            {
                declarationItem.itemPriceAmount = Convert.ToDouble(domainItem.ItemPrice.Value);
                declarationItem.itemPriceAmountSpecified = true;
            }

            if (domainItem.StatisticalValue != null)
            {
                declarationItem.statisticalValue = Convert.ToDouble(domainItem.StatisticalValue.Value);
                declarationItem.statisticalValueSpecified = true;
            }

            if (domainItem.NetMass != null)
            {
                declarationItem.netMass = Convert.ToDouble(domainItem.NetMass.Value);
                declarationItem.netMassSpecified = true;
            }

            if (domainItem.GrossMass != null)
            {
                declarationItem.grossMass = Convert.ToDouble(domainItem.GrossMass.Value);
                declarationItem.grossMassSpecified = true;
            }

            if (domainItem.SupplementaryUnits != null)
            {
                declarationItem.supplementaryUnits = Convert.ToDouble(domainItem.SupplementaryUnits.Value);
                declarationItem.supplementaryUnitsSpecified = true;
            }

            // The valuation fields, the item-level countries and the nature of transaction are
            // copied as they are, with no empty-to-null conversion, unlike the header fields.
            declarationItem.valuationMethod = domainItem.ValuationMethod;
            declarationItem.valuationIndicators = domainItem.ValuationIndicators;
            declarationItem.dispatchCountry = domainItem.DispatchCountry;
            declarationItem.destinationCountry = domainItem.DestinationCountry;
            declarationItem.natureOfTransaction = domainItem.NatureOfTransaction;
            // The item-level parties and collections use the same base-class helpers as the
            // header. Here they are given the item's own collections, so header and item values
            // stay separate in the XML.
            declarationItem.exporter = MapParty(domainItem.Exporter);
            declarationItem.seller = MapParty(domainItem.Seller);
            declarationItem.buyer = MapParty(domainItem.Buyer);
            declarationItem.taxlines = MapTaxLines(domainItem.Taxlines);
            declarationItem.packages = MapPackages(domainItem.Packages);
            declarationItem.previousDocuments = MapPreviousDocuments(domainItem.PreviousDocuments);
            declarationItem.containers = MapContainers(domainItem.Containers);
            declarationItem.documentsAndCertificates = MapDocumentCertificates(domainItem.DocumentCertificateAuthorisationReferences);
            declarationItem.additionalFiscalReferences = MapFiscalReferences(domainItem.FiscalReferences);
            declarationItem.additionalSupplyChainActors = MapSupplyChainActors(domainItem.SupplyChainActors);
            declarationItem.aiStatements = MapAdditionalInformation(domainItem.AdditionalInformation);
            // Item additions and deductions use a dedicated helper that takes the item's
            // collection, while the header-level helper takes the whole declaration.
            declarationItem.additionsAndDeductions = MapItemAdditionsAndDeductions(domainItem.AdditionsAndDeductions);
            return declarationItem;
        }
    }
}
