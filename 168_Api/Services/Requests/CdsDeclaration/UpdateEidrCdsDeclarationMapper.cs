/*
 * Applies an import EIDR update payload onto an existing CDS declaration in place. Parties are
 * given only by EORI strings. MapEidrParty turns each EORI into a party entity and looks up the
 * matching account to link it. Scalar fields are copied or parsed. Each collection is cleared and
 * rebuilt by the base-class helpers. The declaration's items are then replaced by one new item
 * built by MapItem, which always gets item number 1. Unlike the clearance mapper, fields outside
 * this payload are not blanked first, so they keep their current values.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    public class UpdateImportEidrCdsDeclarationMapper : CdsDeclarationMapperBase, IUpdateCdsDeclarationMapper<cdsImportEidrDeclarationUpdate>
    {
        /// <summary>
        /// A single logger shared by all instances, named after this class through reflection,
        /// which reports EORIs that have no matching account.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used only by MapEidrParty to find the account that owns an EORI.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public UpdateImportEidrCdsDeclarationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }


        /// <summary>
        /// Changes and returns the passed declaration. Fields that this payload doesn't cover, such
        /// as seller, buyer and invoice values, are left as they were.
        /// </summary>
        public ICdsDeclaration MapDeclarationUpdates(cdsImportEidrDeclarationUpdate payload, ICdsDeclaration declarationToUpdate)
        {
            // Simple conversions.
            declarationToUpdate.DeclarationType = payload.declarationType;
            declarationToUpdate.TraderReference = payload.traderReference;
            // An empty or null EORI makes MapEidrParty return null, so the update removes that
            // party from the declaration.
            declarationToUpdate.Importer = MapEidrParty(payload.importerEori);
            declarationToUpdate.Declarant = MapEidrParty(payload.personPresentingEori);
            declarationToUpdate.Representative = MapEidrParty(payload.representativeEori);

            int representationType;
            // An absent or unparseable status becomes 0; for example, "2" gives 2 and "x" gives 0.
            if (!string.IsNullOrEmpty(payload.representativeStatus) && int.TryParse(payload.representativeStatus, out representationType))
            {
                declarationToUpdate.Representation = representationType;
            }
            else
            {
                declarationToUpdate.Representation = 0;
            }

            int transportTypeOnArrival;
            // An absent or unparseable type such as "" or "ten" sets the field to null instead of
            // keeping the old value.
            if (!string.IsNullOrEmpty(payload.arrivalTransportType) && int.TryParse(payload.arrivalTransportType, out transportTypeOnArrival))
            {
                declarationToUpdate.TransportTypeOnArrival = transportTypeOnArrival;
            }
            else
            {
                declarationToUpdate.TransportTypeOnArrival = null;
            }

            declarationToUpdate.TransportIdentityOnArrival = payload.arrivalTransportIdentity;

            int borderTransportMode;
            if (!string.IsNullOrEmpty(payload.borderTransportMode) && int.TryParse(payload.borderTransportMode, out borderTransportMode))
            {
                declarationToUpdate.BorderTransportMode = borderTransportMode;
            }
            else
            {
                declarationToUpdate.BorderTransportMode = null;
            }

            declarationToUpdate.GoodsLocationCountry = payload.goodsLocationCountry;
            declarationToUpdate.GoodsLocationType = payload.goodsLocationType;
            declarationToUpdate.GoodsLocationQualifier = payload.goodsLocationQualifier;
            declarationToUpdate.GoodsLocationDetail = payload.goodsLocationIdentification;
            // For example, "R" plus "123" gives "R123"; null is stored only when both parts are
            // empty.
            declarationToUpdate.WarehouseIdentity = (string.IsNullOrEmpty(payload.warehouseType) && string.IsNullOrEmpty(payload.warehouseIdentity)) ? 
                                                                    null : 
                                                                    string.Format("{0}{1}", payload.warehouseType, payload.warehouseIdentity);
            declarationToUpdate.WarehouseSite = payload.warehouseSiteShortCode;
            declarationToUpdate.SupervisingOffice = payload.supervisingOffice;
            declarationToUpdate.PresentationOffice = payload.presentationOffice;
            
            // Clearing before each helper call makes the payload's entries replace the old ones
            // instead of being added to them.
            declarationToUpdate.AuthorisationHolders.Clear();
            MapAuthorisationHolders(payload.authorisationHolders, declarationToUpdate);

            declarationToUpdate.Containers.Clear();
            MapContainers(payload.containers, declarationToUpdate);

            declarationToUpdate.PreviousDocuments.Clear();
            MapPreviousDocuments(payload.previousDocuments, declarationToUpdate, null, null);

            declarationToUpdate.AdditionalInformation.Clear();
            MapAdditionalInformation(payload.aiStatements, declarationToUpdate);

            // As only 1 item can be specified we can delete the existing one and create a new one.
            declarationToUpdate.DeclarationItems.Clear();
            declarationToUpdate.DeclarationItems.Add(MapItem(payload.item));

            return declarationToUpdate;
        }


        /// <summary>
        /// Returns null for a missing EORI. Otherwise it always returns a new party carrying that
        /// EORI, linked to an account only when one is found.
        /// </summary>
        private ICdsDeclarationParty MapEidrParty(string eoriToMap)
        {
            if (string.IsNullOrEmpty(eoriToMap))
            {
                return null;
            }

            var party = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

            party.IdentificationNumber = eoriToMap;

            // Single quotes are doubled before the value is placed in the quoted filter, so an
            // EORI such as O'B becomes O''B and stays one literal.
            var existingEoriAccount = m_LookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup>("Eori = '{0}'", eoriToMap.Replace("'", "''"));
            // A missing account doesn't stop the update: a warning is logged, and the party keeps
            // the EORI with no associated account.
            if (existingEoriAccount == null)
            {
                Logger.Warn(string.Format("No CRM account exists in Sequoia with EORI matching: [{0}], unable to set Eori", eoriToMap));
            }
            else
            {
                party.AssociatedAccountId = existingEoriAccount.Id;
            }

            return party;
        }


        /// <summary>
        /// The item is always new, so every field not set below, such as commodity code or price,
        /// keeps the new entity's default.
        /// </summary>
        private ICdsDeclarationItem MapItem(cdsImportEidrDeclarationItemUpdate item)
        {
            var declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            // As only 1 item can be specified we can set the item number to 1.
            declarationItem.ItemNumber = 1;

            // Simple conversions.
            declarationItem.ProcedureCode = item.procedureCode;

            declarationItem.AdditionalProcedureCodes.Clear();
            MapAdditionalProcedureCodes(item.additionalProcedureCodes, declarationItem);

            // The masses are copied only when their Specified flags show the optional values were
            // sent.
            if (item.netMassSpecified)
                declarationItem.NetMass = Convert.ToDecimal(item.netMass);

            if (item.grossMassSpecified)
                declarationItem.GrossMass = Convert.ToDecimal(item.grossMass);

            // Each item collection is cleared and then filled from the matching payload list, so
            // the item holds only what the payload sent.
            declarationItem.Packages.Clear();
            MapItemPackages(item.packages, declarationItem);

            declarationItem.PreviousDocuments.Clear();
            MapItemPreviousDocuments(item.previousDocuments, declarationItem);

            declarationItem.Containers.Clear();
            MapItemContainers(item.containers, declarationItem);

            declarationItem.DocumentCertificateAuthorisationReferences.Clear();
            MapItemDocumentCertificates(item.documentsAndCertificates, declarationItem);

            declarationItem.FiscalReferences.Clear();

            declarationItem.AdditionalInformation.Clear();
            MapItemAdditionalInformations(item.aiStatements, declarationItem);

            return declarationItem;
        }
    }
}
