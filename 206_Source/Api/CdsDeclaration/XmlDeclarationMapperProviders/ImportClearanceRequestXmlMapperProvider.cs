/*
 * Turns an ICdsDeclaration into an import clearance request XML string. MapDeclaration checks for
 * null and copies header fields into a new cdsImportClearanceRequestDeclaration. It maps parties
 * and repeating groups through helpers inherited from CdsDeclarationXmlProviderBase, converts only
 * the first declaration item with MapItem, and serializes the result with the injected
 * IXmlSerialization. Most optional header values are written inline with the conditional operator,
 * so a missing value becomes an explicit null.
 */
#region

using System;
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
    public class ImportClearanceRequestXmlMapperProvider : CdsDeclarationXmlProviderBase, ICdsDeclarationXmlProvider
    {
        /// <summary>
        /// Per-class logger: in a static initializer GetCurrentMethod().DeclaringType resolves to
        /// this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// Both dependencies are fixed at construction; the lookup service is also handed to the
        /// base class.
        /// </summary>
        public ImportClearanceRequestXmlMapperProvider(ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization) : base(lookupService)
        {
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
        }


        /// <summary>
        /// Returns an empty string, not XML, for a null declaration, so callers must read an empty
        /// result as nothing mapped. Otherwise the declaration needs at least one entry in
        /// DeclarationItems, because the first one is read by index.
        /// </summary>
        public string MapDeclaration(ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration == null)
            {
                Logger.Debug("CDS Declaration to map from to XML payload does not exist, nothing to do.");
                return string.Empty;
            }

            // An empty UCR, declaration type or trader reference is turned into null so it stays
            // unset instead of carrying empty text. LocalReferenceNumber and BadgeCode are copied
            // as they are.
            var icrDecl = new cdsImportClearanceRequestDeclaration
                              {
                                  declarationUcr = !String.IsNullOrEmpty(cdsDeclaration.DeclarationUcr) ? cdsDeclaration.DeclarationUcr : null,
                                  localReferenceNumber = cdsDeclaration.LocalReferenceNumber,
                                  declarationType = !String.IsNullOrEmpty(cdsDeclaration.DeclarationType) ? cdsDeclaration.DeclarationType : null,
                                  badge = cdsDeclaration.BadgeCode,
                                  traderReference = !String.IsNullOrEmpty(cdsDeclaration.TraderReference) ? cdsDeclaration.TraderReference : null,
                              };
            // The logged LRN is read from icrDecl, which the initializer above has already filled,
            // so each message names the declaration being mapped.
            Logger.Debug(string.Format("Mapping Exporter Party from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.exporter = MapParty(cdsDeclaration.Exporter);
            Logger.Debug(string.Format("Mapping Importer Party from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.importer = MapParty(cdsDeclaration.Importer);
            Logger.Debug(string.Format("Mapping Declarant Party from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.declarant = MapParty(cdsDeclaration.Declarant);
            Logger.Debug(string.Format("Mapping Representative Party from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.representative = MapParty(cdsDeclaration.Representative);
                         
            // Nullable numeric codes become their ToString text or null: TotalPackages 5 gives
            // "5", and a zero Representation gives a null representativeStatus.
            icrDecl.totalPackages = cdsDeclaration.TotalPackages.HasValue ? cdsDeclaration.TotalPackages.Value.ToString() : null;
            icrDecl.representativeStatus = cdsDeclaration.Representation != 0 ? cdsDeclaration.Representation.ToString() : null;
            icrDecl.dispatchCountry = cdsDeclaration.DispatchCountry;
            icrDecl.borderTransportMode = cdsDeclaration.BorderTransportMode.HasValue ? cdsDeclaration.BorderTransportMode.Value.ToString() : null;
            icrDecl.arrivalTransportType = cdsDeclaration.TransportTypeOnArrival.HasValue ? cdsDeclaration.TransportTypeOnArrival.Value.ToString() : null;
            // testDeclarationSpecified mirrors the flag, so a declaration that is not a rehearsal
            // marks the test element as absent rather than false.
            icrDecl.testDeclarationSpecified = cdsDeclaration.IsTraderDressRehearsal;
            icrDecl.testDeclaration = cdsDeclaration.IsTraderDressRehearsal;
            icrDecl.arrivalTransportIdentity = cdsDeclaration.TransportIdentityOnArrival;
            icrDecl.goodsLocationCountry = cdsDeclaration.GoodsLocationCountry;
            icrDecl.goodsLocationType = cdsDeclaration.GoodsLocationType;
            icrDecl.goodsLocationQualifier = cdsDeclaration.GoodsLocationQualifier;
            icrDecl.goodsLocationIdentification = cdsDeclaration.GoodsLocationDetail;
            icrDecl.firstDefermentNumber = cdsDeclaration.FirstDeferment;
            icrDecl.secondDefermentNumber = cdsDeclaration.SecondDeferment;
            // The first character of WarehouseIdentity is the warehouse type and the remainder is
            // the identity. So "R1234567" gives type "R" and identity "1234567", and null or empty
            // leaves both null.
            icrDecl.warehouseIdentity = !String.IsNullOrEmpty(cdsDeclaration.WarehouseIdentity) ? cdsDeclaration.WarehouseIdentity.Substring(1) : null;
            icrDecl.warehouseType = !String.IsNullOrEmpty(cdsDeclaration.WarehouseIdentity) ? cdsDeclaration.WarehouseIdentity.Substring(0, 1) : null;
            icrDecl.supervisingOffice = cdsDeclaration.SupervisingOffice;
            icrDecl.warehouseSiteShortCode = cdsDeclaration.WarehouseSite;
            icrDecl.presentationOffice = cdsDeclaration.PresentationOffice;
                      
            Logger.Debug(string.Format("Mapping Guarantees from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.guarantees = MapGuarantees(cdsDeclaration.Guarantees);
            Logger.Debug(string.Format("Mapping Authorisation Holders from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.authorisationHolders = MapAuthorisationHolders(cdsDeclaration.AuthorisationHolders);
            Logger.Debug(string.Format("Mapping Containers from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.containers = MapContainers(cdsDeclaration.Containers);
            Logger.Debug(string.Format("Mapping Previous Documents from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.previousDocuments = MapPreviousDocuments(cdsDeclaration.PreviousDocuments);
            Logger.Debug(string.Format("Mapping Additional Information from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            icrDecl.aiStatements = MapAdditionalInformation(cdsDeclaration.AdditionalInformation);
            Logger.Debug(string.Format("Mapping Item from Declaration with LRN:[{0}]", icrDecl.localReferenceNumber));
            // Only the item at index 0 is mapped into the single item field of the request; any
            // further entries in DeclarationItems are not written.
            icrDecl.item = MapItem(cdsDeclaration.DeclarationItems[0]);

            return m_XmlSerialization.SerializeObjectToXml(icrDecl);
        }
              
        /// <summary>
        /// Builds the single request item in three steps. Identifiers go in the initializer, then
        /// each nested group is mapped through the base-class helpers with a debug log before it,
        /// and finally the optional masses are set.
        /// </summary>
        private cdsImportClearanceRequestDeclarationItem MapItem(ICdsDeclarationItem domainItem)
        {
            var impClearanceItem = new cdsImportClearanceRequestDeclarationItem
                                       {
                                           itemNumber = domainItem.ItemNumber.ToString(),
                                           commodityCode = domainItem.CommodityCode,
                                           procedureCode = domainItem.ProcedureCode,
                                           goodsDescription = domainItem.GoodsDescription                                         
                                       };

            Logger.Debug("Mapping Item Additional Procedure Codes from ICR Declaration");
            impClearanceItem.additionalProcedureCodes = MapAdditionalProcedureCodes(domainItem.AdditionalProcedureCodes);
            Logger.Debug("Mapping Item Tax Lines from ICR Declaration");
            impClearanceItem.taxlines = MapTaxLines(domainItem.Taxlines);
            Logger.Debug("Mapping Item Previous Documents from ICR Declaration");
            impClearanceItem.previousDocuments = MapPreviousDocuments(domainItem.PreviousDocuments);
            Logger.Debug("Mapping Item Document Certificates from ICR Declaration");
            impClearanceItem.documentsAndCertificates = MapDocumentCertificates(domainItem.DocumentCertificateAuthorisationReferences);
            Logger.Debug("Mapping Item Additional Information from ICR Declaration");
            impClearanceItem.aiStatements = MapAdditionalInformation(domainItem.AdditionalInformation);
            Logger.Debug("Mapping Item Packages from ICR Declaration");
            impClearanceItem.packages = MapPackages(domainItem.Packages);
            Logger.Debug("Mapping Item Containers from ICR Declaration");
            impClearanceItem.containers = MapContainers(domainItem.Containers);

            // Masses are set only when present: the double is assigned and its Specified flag
            // turned on. So a NetMass of 0 still counts as present, while null leaves
            // netMassSpecified false.
            if (domainItem.NetMass.HasValue)
            {                
                impClearanceItem.netMass = Convert.ToDouble(domainItem.NetMass.Value);
                impClearanceItem.netMassSpecified = true;
            }
            if (domainItem.GrossMass.HasValue)
            {                
                impClearanceItem.grossMass = Convert.ToDouble(domainItem.GrossMass.Value);
                impClearanceItem.grossMassSpecified = true;
            }                              

            return impClearanceItem;
        }

     


    }
}
