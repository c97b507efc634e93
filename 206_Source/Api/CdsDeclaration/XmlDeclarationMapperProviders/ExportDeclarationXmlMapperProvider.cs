/*
 * Turns an ICdsDeclaration domain object into a full export declaration XML string. MapDeclaration
 * drives the work. MapExportDeclaration copies header fields into a new cdsExportFullDeclaration,
 * using helpers inherited from CdsDeclarationXmlProviderBase for parties and repeating groups.
 * Optional numeric fields are set only when the source has a value, and MapItems then appends one
 * converted item per declaration item. The finished object goes to the injected IXmlSerialization,
 * and the resulting text is returned. The only instance state this class adds is that serializer,
 * supplied at construction.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

#endregion

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders
{
    //note: This class has many informational logging calls throughout its functionality. This is on purpose!
    //      It is required in this instance as these area of the code are not easily/effectively unit tested
    //      and also reproducing errors that occur in these areas of the system is very time consuming and/or
    //      may be VERY difficult. As such the logging in this case is a part of the code's desired functionality
    //      and must not be removed or drastically altered.
    public class ExportDeclarationXmlMapperProvider : CdsDeclarationXmlProviderBase, ICdsDeclarationXmlProvider
    {
        /// <summary>
        /// One logger per class: in a static field initializer GetCurrentMethod returns the type
        /// initializer, whose DeclaringType is this class, so entries are tagged with
        /// ExportDeclarationXmlMapperProvider.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Turns the finished data object into XML text; set once in the constructor and used only
        /// by MapDeclaration.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// The lookup service is passed only to the base constructor; this class keeps just the
        /// serializer.
        /// </summary>
        public ExportDeclarationXmlMapperProvider(ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization)
            : base(lookupService)
        {
            m_XmlSerialization = xmlSerialization;
        }


        /// <summary>
        /// Maps first, then serializes, and returns the XML text. The declaration must not be null,
        /// because MapExportDeclaration reads its properties directly. Errors from mapping or
        /// serializing are not caught here and reach the caller.
        /// </summary>
        public string MapDeclaration(ICdsDeclaration cdsDeclaration)
        {
            Logger.Debug(_ => _.Message("About to map Full Export declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber));
            
            var exportDeclaration = MapExportDeclaration(cdsDeclaration);

            Logger.Debug(_ => _.Message("Completed mapping declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber));
            Logger.Debug(_ => _.Message("About to serialize mapped serializable data object to XML"));
            
            var exportXml = m_XmlSerialization.SerializeObjectToXml(exportDeclaration);

            Logger.Debug(_ => _.Message("Finished serializing data object to XML"));
            
            return exportXml;
        }

        /// <summary>
        /// Builds the header in a single object initializer, then fills the optional fields that
        /// need a presence check, and adds the items last.
        /// </summary>
        private cdsExportFullDeclaration MapExportDeclaration(ICdsDeclaration declarationToMap)
        {
            Logger.Debug(_ => _.Message("About to map CDS Export declaration with LRn: [{0}]",declarationToMap.LocalReferenceNumber));

            // testDeclarationSpecified follows the dress-rehearsal flag, so a false flag leaves
            // the test marker unspecified rather than writing false. A zero Representation gives a
            // null representativeStatus, and any other value is written as its ToString text.
            // autoCalculateStatValueSpecified is forced false, so that field is never marked as
            // present.
            var exportDeploymentDecl = new cdsExportFullDeclaration
                          {
                              testDeclarationSpecified = declarationToMap.IsTraderDressRehearsal,
                              testDeclaration = declarationToMap.IsTraderDressRehearsal,
                              localReferenceNumber = declarationToMap.LocalReferenceNumber,
                              declarationType = declarationToMap.DeclarationType,
                              badge = declarationToMap.BadgeCode,
                              traderReference = declarationToMap.TraderReference,
                              declarationUcr = declarationToMap.DeclarationUcr,
                              exporter = MapParty(declarationToMap.Exporter),
                              consignor = MapParty(declarationToMap.Consignor),
                              consignee = MapParty(declarationToMap.Consignee),
                              declarant = MapParty(declarationToMap.Declarant),
                              carrier = MapParty(declarationToMap.Carrier),
                              representative = MapParty(declarationToMap.Representative),
                              representativeStatus = declarationToMap.Representation == 0 ? null : declarationToMap.Representation.ToString(),
                              dispatchCountry = declarationToMap.DispatchCountry,
                              destinationCountry = declarationToMap.DestinationCountry,
                              departureTransportIdentity = declarationToMap.TransportIdentityOnDeparture,
                              borderTransportIdentity = declarationToMap.TransportIdentityAtBorder,
                              borderTransportCountry = declarationToMap.TransportCountryAtBorder,
                              natureOfTransaction = declarationToMap.NatureOfTransaction,
                              invoiceCurrency = declarationToMap.InvoiceCurrency,                              
                              goodsLocationCountry = declarationToMap.GoodsLocationCountry,
                              goodsLocationType = declarationToMap.GoodsLocationType,
                              goodsLocationQualifier = declarationToMap.GoodsLocationQualifier,
                              goodsLocationIdentification = declarationToMap.GoodsLocationDetail,
                              goodsLocationAdditionalIdentifier = declarationToMap.GoodsLocationIdentifier,
                              supervisingOffice = declarationToMap.SupervisingOffice,
                              presentationOffice = declarationToMap.PresentationOffice,
                              customsOfficeOfExit = declarationToMap.OfficeOfExit,
                              specificCircumstanceIndicator = declarationToMap.SpecificCircumstanceType,
                              transportChargesMethodOfPayment = declarationToMap.TransportChargesMethodOfPayment,
                              authorisationHolders = MapAuthorisationHolders(declarationToMap.AuthorisationHolders),
                              containers = MapContainers(declarationToMap.Containers),
                              additionalSupplyChainActors = MapSupplyChainActors(declarationToMap.AdditionalSupplyChainActors),
                              previousDocuments = MapPreviousDocuments(declarationToMap.PreviousDocuments),
                              guarantees = MapGuarantees(declarationToMap.Guarantees),
                              additionalFiscalReferences = MapFiscalReferences(declarationToMap.AdditionalFiscalReferences),
                              aiStatements = MapAdditionalInformation(declarationToMap.AdditionalInformation),
                              routingCountries = MapRoutingCountries(declarationToMap.RoutingCountries),
                              seals = MapSeals(declarationToMap.Seals),                              
                              autoCalculateStatValueSpecified = false,                         
                          };

            //nillable primitives
            if (declarationToMap.AncillaryCharges.HasValue)
            { 
                // Each optional decimal-style value below follows one pattern. When the nullable
                // source has a value, it is converted to double and its matching Specified flag is
                // set, because a double field cannot hold null and the flag is what marks it
                // present. For example, AncillaryCharges of 12.5 gives ancillaryChargesGbp 12.5
                // with the flag true, while null leaves both at their defaults.
                exportDeploymentDecl.ancillaryChargesGbpSpecified = true;
                exportDeploymentDecl.ancillaryChargesGbp = Convert.ToDouble(declarationToMap.AncillaryCharges.Value);
            }
            if (declarationToMap.TotalPackages.HasValue)
            {              
                // Whole-number codes travel as strings with no Specified flag: TotalPackages 12
                // becomes "12", and a null source leaves the string field unset.
                exportDeploymentDecl.totalPackages = declarationToMap.TotalPackages.Value.ToString();
            }
            if (declarationToMap.TransportTypeOnDeparture.HasValue)
            {                
                // Transport types and modes follow the same rule as TotalPackages, written as
                // ToString text only when present.
                exportDeploymentDecl.departureTransportType = declarationToMap.TransportTypeOnDeparture.Value.ToString();
            }
            if (declarationToMap.TransportTypeAtBorder.HasValue)
            {                
                exportDeploymentDecl.borderTransportType = declarationToMap.TransportTypeAtBorder.Value.ToString();
            }
            if (declarationToMap.BorderTransportMode.HasValue)
            {                
                exportDeploymentDecl.borderTransportMode = declarationToMap.BorderTransportMode.Value.ToString();
            }
            if (declarationToMap.InlandTransportMode.HasValue)
            {
                exportDeploymentDecl.inlandTransportMode = declarationToMap.InlandTransportMode.Value.ToString();
            }
          
            if (declarationToMap.InvoiceTotal.HasValue)
            {                
                exportDeploymentDecl.invoiceAmountSpecified = true;
                exportDeploymentDecl.invoiceAmount = Convert.ToDouble(declarationToMap.InvoiceTotal.Value);
            }
            if (declarationToMap.ExchangeRate.HasValue)
            {                
                exportDeploymentDecl.invoiceExchangeRateSpecified = true;
                exportDeploymentDecl.invoiceExchangeRate = Convert.ToDouble(declarationToMap.ExchangeRate.Value);
            }


            if (!String.IsNullOrEmpty(declarationToMap.WarehouseIdentity))
            {
                // WarehouseIdentity packs two fields: the first character is the warehouse type
                // and the rest is the identity. So "R1234567" splits into "R" and "1234567". A
                // one-character value gives an empty identity, and null or empty leaves both
                // unset.
                exportDeploymentDecl.warehouseType = declarationToMap.WarehouseIdentity.Substring(0, 1);
                exportDeploymentDecl.warehouseIdentity = declarationToMap.WarehouseIdentity.Remove(0,1);
            }
            
            // Copied even when null, unlike the guarded warehouse split above.
            exportDeploymentDecl.warehouseSiteShortCode = declarationToMap.WarehouseSite;
          

            if (declarationToMap.GrossMass.HasValue)
            {
                exportDeploymentDecl.totalGrossMassSpecified = true;
                // GrossMass is the last header value set before items are added, using the same
                // value-plus-flag rule.
                exportDeploymentDecl.totalGrossMass = Convert.ToDouble(declarationToMap.GrossMass.Value);
            }

            //export items
            MapItems(exportDeploymentDecl, declarationToMap);


            return exportDeploymentDecl;
        }

        /// <summary>
        /// Appends converted items to the header's items list in ascending ItemNumber order,
        /// whatever order the input holds. Items numbered 3, 1, 2 are added as 1, 2, 3. OrderBy is
        /// stable, so duplicate numbers keep their original relative order.
        /// </summary>
        private void MapItems(cdsExportFullDeclaration exportFullDeclaration, ICdsDeclaration declarationToMap)
        {
            // A null item collection is logged as a warning and leaves items untouched rather than
            // failing; an empty collection simply adds nothing.
            if (declarationToMap.DeclarationItems == null)
            {
                Logger.Warn(_ => _.Message("No Item found for declaration with LRN: [{0}]",declarationToMap.LocalReferenceNumber));
                return;
            }

            foreach (var cdsDeclarationItem in declarationToMap.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                exportFullDeclaration.items.Add(MapItems(cdsDeclarationItem));
            }
        }
        /// <summary>
        /// Converts one domain item. Text fields and nested groups are set in the initializer
        /// through the base-class helpers, then optional numerics are added with their Specified
        /// flags. A null NetMass, for example, leaves netMassSpecified false, so no net mass is
        /// marked present.
        /// </summary>
        private cdsExportFullDeclarationItem MapItems(ICdsDeclarationItem domainItem)
        {
            var thisItem = new cdsExportFullDeclarationItem
                               {
                                   itemNumber = domainItem.ItemNumber.ToString(),
                                   commodityCode = domainItem.CommodityCode,
                                   procedureCode = domainItem.ProcedureCode,
                                   goodsDescription = domainItem.GoodsDescription,
                                   additionalCommodityCodes = MapCommodityAdditionalCodes(domainItem.CommodityAdditionalCodes),
                                   additionalProcedureCodes = MapAdditionalProcedureCodes(domainItem.AdditionalProcedureCodes),
                                   cusCode = domainItem.CusCode,
                                   originCountry = domainItem.CountryOfOrigin,
                                   dispatchCountry = domainItem.DispatchCountry,
                                   destinationCountry = domainItem.DestinationCountry,                                   
                                   natureOfTransaction = domainItem.NatureOfTransaction,
                                   undgCode = domainItem.UndgCode,
                                   transportChargesMethodOfPayment = domainItem.TransportChargesMethodOfPayment,
                                   packages = MapPackages(domainItem.Packages),
                                   previousDocuments = MapPreviousDocuments(domainItem.PreviousDocuments),
                                   containers = MapContainers(domainItem.Containers),
                                   documentsAndCertificates = MapDocumentCertificates(domainItem.DocumentCertificateAuthorisationReferences),
                                   additionalFiscalReferences = MapFiscalReferences(domainItem.FiscalReferences),
                                   additionalSupplyChainActors = MapSupplyChainActors(domainItem.SupplyChainActors),
                                   aiStatements = MapAdditionalInformation(domainItem.AdditionalInformation),
                                   consignee = MapParty(domainItem.Consignee),
                                   consignor = MapParty(domainItem.Consignor)
                               };

            if (domainItem.ItemPrice.HasValue)
            {                
                thisItem.itemPriceSpecified = true;
                thisItem.itemPrice = Convert.ToDouble(domainItem.ItemPrice.Value);
            }
            if (domainItem.NetMass.HasValue)
            {                
                thisItem.netMassSpecified = true;
                thisItem.netMass = Convert.ToDouble(domainItem.NetMass.Value);
            }
            if (domainItem.GrossMass.HasValue)
            {                
                thisItem.grossMassSpecified = true;
                thisItem.grossMass = Convert.ToDouble(domainItem.GrossMass.Value);
            }

            //nillables
            if (domainItem.SupplementaryUnits.HasValue)
            { 
                // SupplementaryUnits and StatisticalValue use the same value-plus-flag rule. A
                // StatisticalValue of 0 still counts as present, because only HasValue is tested.
                thisItem.supplementaryUnitsSpecified = true;
                thisItem.supplementaryUnits = Convert.ToDouble(domainItem.SupplementaryUnits.Value);
            }            
            if (domainItem.StatisticalValue.HasValue)
            { 
                thisItem.statisticalValueSpecified = true;
                thisItem.statisticalValue = Convert.ToDouble(domainItem.StatisticalValue.Value);
            }

            return thisItem;
        }
    }
}
