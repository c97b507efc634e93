/*
 * Maps an import EIDR declaration onto a new ICdsDeclaration entity with one item, using the same
 * base-class helpers as the clearance request mapper but with a smaller field set. Parties arrive
 * as bare EORI strings. MapEidrParty builds each party from that number alone and links it to an
 * account found by lookup, when one exists. The internal declaration type is fetched by a fixed
 * id. No regime, guarantees, invoice or fiscal references are set here.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    public class ImportEidrCdsDeclarationMapper : CdsDeclarationMapperBase
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ImportEidrCdsDeclarationMapper(ISequoiaEntityLookupService lookupService,
                                              IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Optional integer fields are set only when the string is non-empty and parses, so bad
        /// input leaves defaults in place instead of throwing.
        /// </summary>
        public ICdsDeclaration MapDeclaration(cdsImportEidrDeclaration declaration)
        {
            var output = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();

            if (declaration.testDeclarationSpecified)
                output.IsTraderDressRehearsal = declaration.testDeclaration;

            output.LocalReferenceNumber = declaration.localReferenceNumber;
            output.DeclarationType = declaration.declarationType;
            output.BadgeCode = declaration.badge;
            output.TraderReference = declaration.traderReference;
            // Looked up by a fixed id that differs from the clearance mapper's.
            // GetCdsDeclarationFromXmlRequest later picks the output provider from this type's
            // Code.
            output.InternalDeclarationType =
                m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                    string.Format("Id = '{0}'", new Guid("C1C67329-A098-4966-BC42-9F21A7ABBA20")));
            // Each party is null when its EORI string is null or empty, so absent parties stay
            // null on the entity.
            output.Importer = MapEidrParty(declaration.importerEori);
            output.Declarant = MapEidrParty(declaration.personPresentingEori);
            output.Representative = MapEidrParty(declaration.representativeEori);

            int rs;
            if (!string.IsNullOrEmpty(declaration.representativeStatus) && int.TryParse(declaration.representativeStatus, out rs))
                output.Representation = rs;

            int tToa;
            if (!string.IsNullOrEmpty(declaration.arrivalTransportType) && int.TryParse(declaration.arrivalTransportType, out tToa))
                output.TransportTypeOnArrival = tToa;
            output.TransportIdentityOnArrival = declaration.arrivalTransportIdentity;
            int borderTransportMode;
            if (!string.IsNullOrEmpty(declaration.borderTransportMode) && int.TryParse(declaration.borderTransportMode, out borderTransportMode))
                output.BorderTransportMode = borderTransportMode;

            output.GoodsLocationCountry = declaration.goodsLocationCountry;
            output.GoodsLocationType = declaration.goodsLocationType;
            output.GoodsLocationQualifier = declaration.goodsLocationQualifier;
            output.GoodsLocationDetail = declaration.goodsLocationIdentification;
            // Joined with no separator, as in the clearance mapper; when both parts are null the
            // result is an empty string.
            output.WarehouseIdentity = string.Format("{0}{1}", declaration.warehouseType, declaration.warehouseIdentity);
            output.WarehouseSite = declaration.warehouseSiteShortCode;
            output.SupervisingOffice = declaration.supervisingOffice;
            output.PresentationOffice = declaration.presentationOffice;

            MapAuthorisationHolders(declaration.authorisationHolders, output);
            MapContainers(declaration.containers, output);
            MapPreviousDocuments(declaration.previousDocuments, output, declaration.declarationUcr, "Z");
            MapAdditionalInformation(declaration.aiStatements, output);

            // Exactly one item is added per declaration.
            output.DeclarationItems.Add(MapItem(declaration.item));
            return output;
        }

        /// <summary>
        /// The source item has no number, so ItemNumber is fixed at 1. No commodity code,
        /// description, parties or price are mapped for the item.
        /// </summary>
        private ICdsDeclarationItem MapItem(cdsImportEidrDeclarationItem item)
        {
            var output = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            output.ItemNumber = 1;
            output.ProcedureCode = item.procedureCode;
            MapAdditionalProcedureCodes(item.additionalProcedureCodes, output);
            if (item.netMassSpecified)
                output.NetMass = Convert.ToDecimal(item.netMass);
            if (item.grossMassSpecified)
                output.GrossMass = Convert.ToDecimal(item.grossMass);
            MapItemPackages(item.packages, output);
            MapItemPreviousDocuments(item.previousDocuments, output);
            MapItemContainers(item.containers, output);
            MapItemDocumentCertificates(item.documentsAndCertificates, output);
            MapItemAdditionalInformations(item.aiStatements, output);

            return output;
        }

        /// <summary>
        /// Returns null for a null or empty EORI. Otherwise returns a party carrying the number,
        /// with AssociatedAccountId set only when an account with that EORI is found.
        /// </summary>
        private ICdsDeclarationParty MapEidrParty(string eoriToMap)
        {
            if (string.IsNullOrEmpty(eoriToMap))
                return null;

            var output = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            output.IdentificationNumber = eoriToMap;

            // The filter text and the value are passed to the lookup service separately. A missing
            // account is only logged as a warning, and the party is still returned without an
            // account id.
            IAccountLookup entity = m_LookupService.GetSingleLookup<IAccountLookup>("Eori = '{0}'", eoriToMap);

            if (entity == null)
            {
                Logger.Warn(string.Format("No CRM account exists in Sequoia with EORI matching: [{0}], unable to set Eori", eoriToMap));
            }
            else
            {
                output.AssociatedAccountId = entity.Id;
            }

            return output;
        }
    }
}
