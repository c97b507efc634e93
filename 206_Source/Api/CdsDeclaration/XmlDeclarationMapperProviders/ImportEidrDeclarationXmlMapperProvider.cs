/*
 * Builds the XML text of an import EIDR declaration from a CDS declaration. MapDeclaration copies
 * header values into a cdsImportEidrDeclaration and hands each collection to inherited mapping
 * helpers. It then maps only the first declaration item through MapItem. The filled object is
 * passed last to the injected IXmlSerialization, and the resulting string is returned. The lookup
 * service goes only to the base constructor, and the serializer is the only state this class
 * keeps.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using System;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders
{
    public class ImportEidrDeclarationXmlMapperProvider : CdsDeclarationXmlProviderBase, ICdsDeclarationXmlProvider
    {
        /// <summary>
        /// One logger is shared by all instances, keyed to the type that declares the current
        /// method, which is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IXmlSerialization m_XmlSerialization;

        public ImportEidrDeclarationXmlMapperProvider(ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization) : base(lookupService)
        {
            m_XmlSerialization = xmlSerialization;
        }

        public string MapDeclaration(ICdsDeclaration cdsDeclaration)
        {
            Logger.Debug(x => x.Message(string.Format("About to map Eidr declaration with LRN: [{0}]",
                                        cdsDeclaration.LocalReferenceNumber)));

            // Empty strings become null so that these fields are left unset rather than written as
            // empty values. A missing Importer, Declarant or Representative gives a null EORI
            // through the null-conditional access. A Representation of 0 maps to null, and any
            // other value is written with ToString. The transport values are cast to int first, so
            // an enum value of 4 is written as "4" rather than as its name.
            // testDeclarationSpecified follows IsTraderDressRehearsal, so the test flag is only
            // marked present when it is true.
            var declaration = new cdsImportEidrDeclaration
                              {
                                  localReferenceNumber = cdsDeclaration.LocalReferenceNumber,
                                  declarationType = !string.IsNullOrEmpty(cdsDeclaration.DeclarationType) ? cdsDeclaration.DeclarationType : null,
                                  badge = cdsDeclaration.BadgeCode,
                                  traderReference = !string.IsNullOrEmpty(cdsDeclaration.TraderReference) ? cdsDeclaration.TraderReference : null,
                                  testDeclarationSpecified = cdsDeclaration.IsTraderDressRehearsal,
                                  testDeclaration = cdsDeclaration.IsTraderDressRehearsal,
                                  declarationUcr = !string.IsNullOrEmpty(cdsDeclaration.DeclarationUcr) ? cdsDeclaration.DeclarationUcr : null,
                                  importerEori = cdsDeclaration.Importer?.IdentificationNumber,
                                  personPresentingEori = cdsDeclaration.Declarant?.IdentificationNumber,
                                  representativeEori = cdsDeclaration.Representative?.IdentificationNumber,
                                  representativeStatus = cdsDeclaration.Representation == 0 ? null : cdsDeclaration.Representation.ToString(),
                                  arrivalTransportType = cdsDeclaration.TransportTypeOnArrival == null ? null : ((int)cdsDeclaration.TransportTypeOnArrival).ToString(),
                                  arrivalTransportIdentity = cdsDeclaration.TransportIdentityOnArrival,
                                  borderTransportMode = cdsDeclaration.BorderTransportMode == null ? null : ((int)cdsDeclaration.BorderTransportMode).ToString(),
                                  goodsLocationCountry = cdsDeclaration.GoodsLocationCountry,
                                  goodsLocationType = cdsDeclaration.GoodsLocationType,
                                  goodsLocationQualifier = cdsDeclaration.GoodsLocationQualifier,
                                  goodsLocationIdentification = cdsDeclaration.GoodsLocationDetail,

                                  warehouseSiteShortCode = cdsDeclaration.WarehouseSite,
                                  supervisingOffice = cdsDeclaration.SupervisingOffice,
                                  presentationOffice = cdsDeclaration.PresentationOffice,
                                  authorisationHolders = MapAuthorisationHolders(cdsDeclaration.AuthorisationHolders),
                                  containers = MapContainers(cdsDeclaration.Containers),
                                  previousDocuments = MapPreviousDocuments(cdsDeclaration.PreviousDocuments),
                              };

            // The first character of the warehouse identity becomes the type and the remainder
            // becomes the identity. For example, "R1234567GB" gives type "R" and identity
            // "1234567GB". A one-character value gives an empty identity. When the value is null
            // or empty, both fields stay unset.
            if (!string.IsNullOrEmpty(cdsDeclaration.WarehouseIdentity))
            {
                declaration.warehouseType = cdsDeclaration.WarehouseIdentity.Substring(0, 1);
                declaration.warehouseIdentity = cdsDeclaration.WarehouseIdentity.Substring(1);
            }

            Logger.Debug(string.Format("Mapping Additional Information from Declaration with LRN:[{0}]", declaration.localReferenceNumber));
            declaration.aiStatements = MapAdditionalInformation(cdsDeclaration.AdditionalInformation);

            // Only add 1 item
            if (cdsDeclaration.DeclarationItems.Any())
            {
                // Items after index 0 are ignored. When the list is empty, item stays null.
                declaration.item = MapItem(cdsDeclaration.DeclarationItems[0]);
            }

            Logger.Debug(x => x.Message(string.Format("Completed mapping declaration with LRN: [{0}]", cdsDeclaration.LocalReferenceNumber)));

            Logger.Debug(x => x.Message("About to serialize mapped serializable data object to XML"));
            // Serialization runs only after every field, including the item, has been assigned, so
            // the XML reflects the complete object.
            var serializedDeclaration = m_XmlSerialization.SerializeObjectToXml(declaration);
            Logger.Debug(x => x.Message("Finished serializing data object to XML"));

            return serializedDeclaration;
        }

        /// <summary>
        /// Maps one declaration item using the same inherited helpers as the header, plus item-only
        /// ones for packages, additional procedure codes and document certificates.
        /// </summary>
        private cdsImportEidrDeclarationItem MapItem(ICdsDeclarationItem item)
        {
            var impItem = new cdsImportEidrDeclarationItem();
            impItem.procedureCode = item.ProcedureCode;
            impItem.additionalProcedureCodes = MapAdditionalProcedureCodes(item.AdditionalProcedureCodes);

            // The Specified flags are set only when a mass has a value. A missing net or gross
            // mass is therefore marked absent instead of being written as 0.
            if (item.NetMass.HasValue)
            {
                impItem.netMassSpecified = true;
                impItem.netMass = Convert.ToDouble(item.NetMass.Value);
            }

            if (item.GrossMass.HasValue)
            {
                impItem.grossMassSpecified = true;
                impItem.grossMass = Convert.ToDouble(item.GrossMass.Value);
            }

            impItem.packages = impItem.packages = MapPackages(item.Packages);
            // The item's containers, additional information and previous documents come from the
            // item's own collections, not from the header's.
            impItem.containers = MapContainers(item.Containers);
            impItem.documentsAndCertificates = MapDocumentCertificates(item.DocumentCertificateAuthorisationReferences);
            impItem.aiStatements = MapAdditionalInformation(item.AdditionalInformation);
            impItem.previousDocuments = MapPreviousDocuments(item.PreviousDocuments);

            return impItem;
        }
    }
}
