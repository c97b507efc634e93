/*
 * Turns a CDS declaration domain object into the XML text of an import simplified declaration.
 * MapDeclaration copies the header fields and changes empty strings to null. It sets each optional
 * numeric value together with its matching Specified flag, and hands parties and child collections
 * to mapping helpers inherited from CdsDeclarationXmlProviderBase. Items are mapped last, one at a
 * time in item-number order, through the per-item MapItems overload. The finished object then goes
 * to the injected IXmlSerialization, and a null declaration gives an empty string instead of XML.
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
    /// Provider for the import simplified declaration type; the lookup service is only passed on to
    /// the base class.
    /// </summary>
    public class ImportSimplifiedRequestXmlMapperProvider : CdsDeclarationXmlProviderBase, ICdsDeclarationXmlProvider
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used only once, as the final step of MapDeclaration, to turn the built object into a
        /// string.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        public ImportSimplifiedRequestXmlMapperProvider(ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization) : base(lookupService)
        {
            m_XmlSerialization = xmlSerialization;
        }

        /// <summary>
        /// Builds the whole object graph first and serializes it only at the end, so every section
        /// has to be filled in before the return.
        /// </summary>
        public string MapDeclaration(ICdsDeclaration cdsDeclaration)
        {
            // A missing declaration is logged at debug level and returns String.Empty; callers get
            // no exception and no XML.
            if (cdsDeclaration == null)
            {
                Logger.Debug("CDS Declaration does not exist, nothing to map to XML");
                return String.Empty;
            }

            // Optional text fields become null when empty, so that no empty values are set.
            // Representation 0 counts as "no status" and becomes null; any other value is written
            // as its ToString text. TotalPackages is turned into a string only when it is not
            // null.
            cdsImportSimplifiedDeclaration cdsSimplifiedDeclaration = new cdsImportSimplifiedDeclaration()
            {
                    localReferenceNumber = cdsDeclaration.LocalReferenceNumber,
                    declarationType = cdsDeclaration.DeclarationType,
                    badge = cdsDeclaration.BadgeCode,
                    declarationUcr = !string.IsNullOrEmpty(cdsDeclaration.DeclarationUcr) ? cdsDeclaration.DeclarationUcr : null,
                    traderReference = !string.IsNullOrEmpty(cdsDeclaration.TraderReference) ? cdsDeclaration.TraderReference : null,
                    totalPackages = cdsDeclaration.TotalPackages != null ? cdsDeclaration.TotalPackages.ToString() : null,
                    representativeStatus = cdsDeclaration.Representation == 0 ? null : cdsDeclaration.Representation.ToString(),
                    dispatchCountry = !string.IsNullOrEmpty(cdsDeclaration.DispatchCountry) ? cdsDeclaration.DispatchCountry : null,
                    destinationCountry = !string.IsNullOrEmpty(cdsDeclaration.DestinationCountry) ? cdsDeclaration.DestinationCountry : null,
                    deliveryTerms = !string.IsNullOrEmpty(cdsDeclaration.DeliveryTerms) ? cdsDeclaration.DeliveryTerms : null,
            };

            // This dereferences deliveryTermsLocation, so it relies on the constructor having
            // already created that object. A free-text location takes priority over the UN/LOCODE.
            if (!string.IsNullOrEmpty(cdsDeclaration.DeliveryTermsLocation))
            {
                cdsSimplifiedDeclaration.deliveryTermsLocation.Item = cdsDeclaration.DeliveryTermsLocation;
                cdsSimplifiedDeclaration.deliveryTermsLocation.ItemElementName = DeliveryTermsChoiceType.deliveryTermsLocation;
            }
            else
            {
                cdsSimplifiedDeclaration.deliveryTermsLocation.Item = cdsDeclaration.DeliveryTermsUnLocation;
                cdsSimplifiedDeclaration.deliveryTermsLocation.ItemElementName = DeliveryTermsChoiceType.deliveryTermsUnLocode;
            }
            // This must run after the if/else above. When both sources are empty, the else branch
            // has already set an empty UN/LOCODE choice, and this step drops the whole element
            // instead.
            if (string.IsNullOrEmpty(cdsDeclaration.DeliveryTermsLocation) && string.IsNullOrEmpty(cdsDeclaration.DeliveryTermsUnLocation))
            {
                cdsSimplifiedDeclaration.deliveryTermsLocation = null;
            }
            cdsSimplifiedDeclaration.invoiceCurrency = !string.IsNullOrEmpty(cdsDeclaration.InvoiceCurrency) ? cdsDeclaration.InvoiceCurrency : null;
            // The decimal-style total is converted to double, and invoiceAmountSpecified is set
            // only when a total exists. For example, a null InvoiceTotal leaves both the amount
            // and its flag at their defaults.
            if (cdsDeclaration.InvoiceTotal != null)
            {
                cdsSimplifiedDeclaration.invoiceAmountSpecified = true;
                cdsSimplifiedDeclaration.invoiceAmount = Convert.ToDouble(cdsDeclaration.InvoiceTotal.Value);
            }

            cdsSimplifiedDeclaration.goodsLocationCountry = !string.IsNullOrEmpty(cdsDeclaration.GoodsLocationCountry) ? cdsDeclaration.GoodsLocationCountry : null;
            cdsSimplifiedDeclaration.goodsLocationType = !string.IsNullOrEmpty(cdsDeclaration.GoodsLocationType) ? cdsDeclaration.GoodsLocationType : null;
            cdsSimplifiedDeclaration.goodsLocationQualifier = !string.IsNullOrEmpty(cdsDeclaration.GoodsLocationQualifier) ? cdsDeclaration.GoodsLocationQualifier : null;
            cdsSimplifiedDeclaration.goodsLocationIdentification = !string.IsNullOrEmpty(cdsDeclaration.GoodsLocationDetail) ? cdsDeclaration.GoodsLocationDetail : null;

            cdsSimplifiedDeclaration.firstDefermentNumber = !string.IsNullOrEmpty(cdsDeclaration.FirstDeferment) ? cdsDeclaration.FirstDeferment : null;
            cdsSimplifiedDeclaration.secondDefermentNumber = !string.IsNullOrEmpty(cdsDeclaration.SecondDeferment) ? cdsDeclaration.SecondDeferment : null;

            // The stored identity packs the warehouse type into its first character. For example,
            // "R1234567" gives type "R" and identity "1234567". A one-character value gives an
            // empty identity.
            if (!string.IsNullOrEmpty(cdsDeclaration.WarehouseIdentity))
            {
                cdsSimplifiedDeclaration.warehouseType = cdsDeclaration.WarehouseIdentity.Substring(0, 1);
                cdsSimplifiedDeclaration.warehouseIdentity = cdsDeclaration.WarehouseIdentity.Substring(1);
            }

            // When the site is empty, warehouseSiteShortCode is left as the constructor set it,
            // instead of being set to null like the other fields.
            if (!string.IsNullOrEmpty(cdsDeclaration.WarehouseSite))
            {
                cdsSimplifiedDeclaration.warehouseSiteShortCode = cdsDeclaration.WarehouseSite;
            }

            cdsSimplifiedDeclaration.supervisingOffice = !string.IsNullOrEmpty(cdsDeclaration.SupervisingOffice) ? cdsDeclaration.SupervisingOffice : null;
            cdsSimplifiedDeclaration.presentationOffice = !string.IsNullOrEmpty(cdsDeclaration.PresentationOffice) ? cdsDeclaration.PresentationOffice : null;
            // Same Specified pattern as the invoice amount: the flag is set only when a gross mass
            // is present.
            if (cdsDeclaration.GrossMass.HasValue)
            {
                cdsSimplifiedDeclaration.totalGrossMass = Convert.ToDouble(cdsDeclaration.GrossMass.Value);
                cdsSimplifiedDeclaration.totalGrossMassSpecified = true;
            }
            // The test flag is written only for dress-rehearsal declarations. Otherwise
            // testDeclarationSpecified stays at its default and the value is not marked as given.
            if (cdsDeclaration.IsTraderDressRehearsal)
            {
                cdsSimplifiedDeclaration.testDeclarationSpecified = true;
                cdsSimplifiedDeclaration.testDeclaration = true;
            }

            // The log messages read the LRN from the object being built, which was copied from the
            // declaration in the initializer above.
            Logger.Debug(string.Format("Mapping Exporter Party from Declaration with LRN:[{0}]", cdsSimplifiedDeclaration.localReferenceNumber));
            cdsSimplifiedDeclaration.exporter = MapParty(cdsDeclaration.Exporter);
            Logger.Debug(string.Format("Mapping Importer Party from Declaration with LRN:[{0}]", cdsSimplifiedDeclaration.localReferenceNumber));
            cdsSimplifiedDeclaration.importer = MapParty(cdsDeclaration.Importer);
            Logger.Debug(string.Format("Mapping Declarant Party from Declaration with LRN:[{0}]", cdsSimplifiedDeclaration.localReferenceNumber));
            cdsSimplifiedDeclaration.declarant = MapParty(cdsDeclaration.Declarant);
            Logger.Debug(string.Format("Mapping Representative Party from Declaration with LRN:[{0}]", cdsSimplifiedDeclaration.localReferenceNumber));
            cdsSimplifiedDeclaration.representative = MapParty(cdsDeclaration.Representative);
            // The collection helpers come from the base class and take the domain collections as
            // they are. Additions and deductions are the exception: that helper receives the whole
            // declaration.
            cdsSimplifiedDeclaration.authorisationHolders = MapAuthorisationHolders(cdsDeclaration.AuthorisationHolders);
            cdsSimplifiedDeclaration.containers = MapContainers(cdsDeclaration.Containers);
            cdsSimplifiedDeclaration.additionalSupplyChainActors = MapSupplyChainActors(cdsDeclaration.AdditionalSupplyChainActors);
            cdsSimplifiedDeclaration.previousDocuments = MapPreviousDocuments(cdsDeclaration.PreviousDocuments);
            cdsSimplifiedDeclaration.additionsAndDeductions = MapAdditionsAndDeductions(cdsDeclaration);
            cdsSimplifiedDeclaration.guarantees = MapGuarantees(cdsDeclaration.Guarantees);
            cdsSimplifiedDeclaration.additionalFiscalReferences = MapFiscalReferences(cdsDeclaration.AdditionalFiscalReferences);
            cdsSimplifiedDeclaration.aiStatements = MapAdditionalInformation(cdsDeclaration.AdditionalInformation);
            // Items are added last, into the items collection of the object under construction,
            // just before serialization.
            MapItems(cdsSimplifiedDeclaration, cdsDeclaration);
            return m_XmlSerialization.SerializeObjectToXml(cdsSimplifiedDeclaration);
        }

        /// <summary>
        /// Fills the declaration's items list in place instead of returning a new list.
        /// </summary>
        private void MapItems(cdsImportSimplifiedDeclaration cdsSimplifiedDeclaration, ICdsDeclaration declarationToMap)
        {
            // A declaration with no items is logged as a warning and serialized anyway, with the
            // items collection left as constructed.
            if (!declarationToMap.DeclarationItems.Any())
            {
                Logger.Warn(x => x.Message(string.Format("No Item found for declaration with LRN: [{0}]", declarationToMap.LocalReferenceNumber)));
                return;
            }
            // Sorting by ItemNumber makes the XML order independent of the source order. OrderBy
            // is stable, so duplicate numbers keep their original relative order.
            foreach (ICdsDeclarationItem itemToMap in declarationToMap.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                // This relies on the items collection already existing on the new declaration
                // object.
                cdsSimplifiedDeclaration.items.Add(MapItems(itemToMap));
            }
        }

        /// <summary>
        /// Builds one item element. Unlike the header, most text fields here are copied without
        /// changing empty strings to null.
        /// </summary>
        private cdsImportSimplifiedDeclarationItem MapItems(ICdsDeclarationItem itemToMap)
        {
            cdsImportSimplifiedDeclarationItem cdsSimplifiedItem = new cdsImportSimplifiedDeclarationItem()
            {
                    itemNumber = itemToMap.ItemNumber.ToString(),
                    commodityCode = itemToMap.CommodityCode,
                    procedureCode = itemToMap.ProcedureCode,
                    goodsDescription = itemToMap.GoodsDescription,
                    additionalCommodityCodes = MapCommodityAdditionalCodes(itemToMap.CommodityAdditionalCodes),
                    additionalProcedureCodes = MapAdditionalProcedureCodes(itemToMap.AdditionalProcedureCodes),
                    cusCode = itemToMap.CusCode,
            };
            // Origin is a single choice element. Country of origin wins, then preferential origin,
            // and if both are empty the element is removed.
            if (!string.IsNullOrEmpty(itemToMap.CountryOfOrigin))
            {
                cdsSimplifiedItem.origin.Item = itemToMap.CountryOfOrigin;
                cdsSimplifiedItem.origin.ItemElementName = CountryChoiceType.countryOfOrigin;
            }
            else
            {
                // The Item is assigned before the check. When the preferential origin is empty,
                // the whole origin is set to null below, so this assignment has no effect in that
                // case.
                cdsSimplifiedItem.origin.Item = itemToMap.CountryPreferentialOrigin;
                if (!string.IsNullOrEmpty(itemToMap.CountryPreferentialOrigin))
                {
                    cdsSimplifiedItem.origin.ItemElementName = CountryChoiceType.countryOfPreferentialOrigin;
                }
                else
                {
                    cdsSimplifiedItem.origin = null;
                }
            }
            // Preference and quota are copied as they are, so empty strings pass through
            // unchanged.
            cdsSimplifiedItem.preference = itemToMap.Preference;
            cdsSimplifiedItem.quota = itemToMap.Quota;
            // Each optional numeric item value is converted to double and marked Specified only
            // when present. For example, a null NetMass leaves netMassSpecified false.
            if (itemToMap.ItemPrice != null)
            {
                cdsSimplifiedItem.itemPriceAmountSpecified = true;
                cdsSimplifiedItem.itemPriceAmount = Convert.ToDouble(itemToMap.ItemPrice.Value);
            }
            if (itemToMap.GrossMass != null)
            {
                cdsSimplifiedItem.grossMassSpecified = true;
                cdsSimplifiedItem.grossMass = Convert.ToDouble(itemToMap.GrossMass.Value);
            }
            
            if (itemToMap.NetMass != null)
            {
                cdsSimplifiedItem.netMassSpecified = true;
                cdsSimplifiedItem.netMass = Convert.ToDouble(itemToMap.NetMass.Value);
            }

            if (itemToMap.SupplementaryUnits != null)
            {
                cdsSimplifiedItem.supplementaryUnitsSpecified = true;
                cdsSimplifiedItem.supplementaryUnits = Convert.ToDouble(itemToMap.SupplementaryUnits.Value);
            }
            // These are copied directly, without the empty-to-null step used for the header's
            // dispatch and destination countries.
            cdsSimplifiedItem.valuationMethod = itemToMap.ValuationMethod;
            cdsSimplifiedItem.dispatchCountry = itemToMap.DispatchCountry;
            cdsSimplifiedItem.destinationCountry = itemToMap.DestinationCountry;
            // The item-level collections reuse the same base helpers as the header. The exception
            // is additions and deductions, which use an item-specific helper that takes the item's
            // own collection.
            cdsSimplifiedItem.previousDocuments = MapPreviousDocuments(itemToMap.PreviousDocuments);
            cdsSimplifiedItem.packages = MapPackages(itemToMap.Packages);
            cdsSimplifiedItem.aiStatements = MapAdditionalInformation(itemToMap.AdditionalInformation);
            cdsSimplifiedItem.documentsAndCertificates = MapDocumentCertificates(itemToMap.DocumentCertificateAuthorisationReferences);
            cdsSimplifiedItem.taxlines = MapTaxLines(itemToMap.Taxlines);
            cdsSimplifiedItem.containers = MapContainers(itemToMap.Containers);
            cdsSimplifiedItem.additionalFiscalReferences = MapFiscalReferences(itemToMap.FiscalReferences);
            cdsSimplifiedItem.additionsAndDeductions = MapItemAdditionsAndDeductions(itemToMap.AdditionsAndDeductions);
            // The lambda form builds the message only when debug logging is enabled.
            Logger.Debug(x => x.Message("Mapping Exporter Party from Simplified Declaration item [{0}] ", itemToMap.ItemNumber));
            // Only the exporter party is mapped at item level; importer, declarant and
            // representative exist only on the header.
            cdsSimplifiedItem.exporter = MapParty(itemToMap.Exporter);
            return cdsSimplifiedItem;
        }
    }
}
