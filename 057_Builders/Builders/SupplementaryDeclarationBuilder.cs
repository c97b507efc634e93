/*
 * Fills in one declaration being built with the acceptance date, movement reference number and
 * DUCR of an earlier declaration linked to the same job. BuildUpCdsDeclaration screens the
 * request, finds the job header identifier from the context or the related identifiers, then asks
 * the entity linking service for declarations linked to that job. If any are linked, the CDS
 * declaration service is queried for one with an acceptance date and a fixed internal type id.
 * Otherwise the offline import declarations linked to the job are queried instead. The details
 * found are written onto the first response's declaration, and the same response list is returned
 * on every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    /// <summary>
    /// Builds up an existing declaration response in place rather than creating a new one; every
    /// exit path returns the list it was given.
    /// </summary>
    public class SupplementaryDeclarationBuilder : ICdsDeclarationBuilder, ICdsDeclarationBuildup
    {
        /// <summary>
        /// One shared logger for all instances, keyed to the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        public int Priority { get { return 50; } }

        /// <summary>
        /// Created through the factory on first use and cached in the field, so no service client
        /// is requested for declarations that are screened out early.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        /// <summary>
        /// Created lazily and cached in the same way as the entity linking client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        public SupplementaryDeclarationBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Checks run in order: declaration type, single response, job link, then the data source.
        /// Any check that fails returns the input untouched. Only declarationDetails[0] is ever
        /// modified.
        /// </summary>
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, Object> context)
        {
            // First() throws on an empty list, so callers must pass at least one response.
            if (!IsDeclarationOfInterest(internalDeclarationType, declarationDetails.First().CdsDeclaration.DeclarationType))
            {
                return declarationDetails;
            }

            // Only a single response can be populated, because the frontier details are written to
            // element 0 alone.
            if (IsThereMoreThanOneDeclarationToProcess(declarationDetails))
            {
                return declarationDetails;
            }

            // A null identifier here means neither the context nor the related identifiers held a
            // job header.
            var relatedJobHeaderIdentifier = GetRelatedJobHeaderIdentifier(relatedIdentifiers, context);
            if (relatedJobHeaderIdentifier == null)
            {
                Logger.Debug(x => x.Message("Declaration to build is not associated with any job therefore not of interest for supplementary declaration builder"));
                return declarationDetails;
            }

            Logger.Debug(x => x.Message("About to invoke Entity Linking Service Client to Get Cds Declarations Linked To Job"));
            // A null or empty result falls through to the offline import lookup below.
            IList<IEntityIdentifier> associatedCdsDeclarations = EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(relatedJobHeaderIdentifier);
            if (associatedCdsDeclarations != null && associatedCdsDeclarations.Any())
            {
                Logger.Debug(x => x.Message("Found at least one CDS declaration linked to job matching Job Header ID: [0]", relatedJobHeaderIdentifier.Id));
                return ProcessSupplementaryCdsDeclarationFromAssociatedAssociatedDeclaration(declarationDetails, associatedCdsDeclarations);
            }

            Logger.Debug(x => x.Message("No CDS declarations associated to the job. About to process offline import declaration instead"));
            return ProcessOfflineImportDeclarations(declarationDetails, relatedJobHeaderIdentifier);
        }

        /// <summary>
        /// Returns true for two or more responses. Zero or one returns false, though zero has
        /// already failed at First() in the caller.
        /// </summary>
        private bool IsThereMoreThanOneDeclarationToProcess(IList<IBuildCdsDeclarationResponse> buildCdsDeclarationResponses)
        {
            if (buildCdsDeclarationResponses.Count > 1)
            {
                Logger.Debug(x => x.Message("More than one declaration identified, will not populate supplementary declaration from frontier"));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both conditions must pass: the internal type id must equal one fixed GUID, and the
        /// declaration type must not end in Z.
        /// </summary>
        private bool IsDeclarationOfInterest(ICdsInternalDeclarationTypeLookup internalDeclarationType, string declarationType)
        {
            if (internalDeclarationType.Id != Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"))
            {
                Logger.Debug(x => x.Message("Declaration to build is not a supplementary declaration. Will not apply logic for supplementary declaration"));
                return false;
            }

            // The suffix check ignores case, so "IMz" is rejected just like "IMZ". A null or empty
            // type passes this check.
            if (!string.IsNullOrEmpty(declarationType) && declarationType.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
            {
                Logger.Debug(x => x.Message("Declaration with declaration type: [{0}] will not be populated with logic from the " +
                    "SupplementaryDeclarationBuilder because it has been identified as an out of warehouse declaration.", declarationType));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fallback used only when no declarations are linked to the job; it needs the job header
        /// again to find the offline import declarations.
        /// </summary>
        private IList<IBuildCdsDeclarationResponse> ProcessOfflineImportDeclarations(IList<IBuildCdsDeclarationResponse> declarationDetails, IEntityIdentifier relatedJobHeaderIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Entity Linking Service Client to GetOfflineCdsDeclarationsLinkedToJob for job header ID: [0]", relatedJobHeaderIdentifier.Id));
            var offlineFrontierDeclarations = EntityLinkingServiceClient.GetOfflineCdsDeclarationsLinkedToJob(relatedJobHeaderIdentifier);
            if (offlineFrontierDeclarations == null || !offlineFrontierDeclarations.Any())
            { 
                Logger.Debug(x => x.Message("No CDS offline import declarations associated to the job. Supplementary declaration will not be populated"));
                return declarationDetails; 
            }

            Logger.Debug(x => x.Message("Calling on CDS declaration service to retrieve CDS offline import declaration associated with the job."));
            // Null means the query below matched nothing, and the declaration is then left
            // unchanged.
            var detailsToUse = GetCdsOfflineImportDeclarationDetailsToBuildFrom(offlineFrontierDeclarations);
            if (detailsToUse == null) return declarationDetails;

            Logger.Debug(x => x.Message("Found CDS import offline declaration matching MRN: [0]", detailsToUse.MovementReferenceNumber));
            PopulateSupplementaryDeclarationFromFrontier(declarationDetails[0].CdsDeclaration, detailsToUse.AcceptanceDate, detailsToUse.MovementReferenceNumber,
                detailsToUse.DeclarationUcr);

            return declarationDetails;
        }

        private IList<IBuildCdsDeclarationResponse> ProcessSupplementaryCdsDeclarationFromAssociatedAssociatedDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> associatedCdsDeclarations)
        {
            Logger.Debug(x => x.Message("Getting frontier declaration details for associated CDS declarations"));
            var cdsDetailsToUse = GetCdsFrontierDeclarationDataToBuildFrom(associatedCdsDeclarations);
            if (cdsDetailsToUse == null)
            {
                Logger.Debug(x => x.Message("No frontier declaration details found on the job. Unable to populate supplementary declaration from a frontier"));
                return declarationDetails;
            }

            Logger.Debug(x => x.Message("Found frontier declaration details matching MRN: [0]", cdsDetailsToUse.MovementReferenceNumber));
            PopulateSupplementaryDeclarationFromFrontier(declarationDetails[0].CdsDeclaration, cdsDetailsToUse.AcceptanceDate, cdsDetailsToUse.MovementReferenceNumber,
                cdsDetailsToUse.DeclarationUcr);

            return declarationDetails;
        }

        /// <summary>
        /// Builds a filter on CdsOfflineImportDeclarationID and takes the first row the service
        /// returns, with no ordering of its own.
        /// </summary>
        private FrontierDeclarationDetailsForSupplementary GetCdsOfflineImportDeclarationDetailsToBuildFrom(IList<IEntityIdentifier> offlineFrontierDeclarations)
        {
            var declarationIdStringSection = ConstructCommaSeparatedListOfAssociatedDeclarationIds(offlineFrontierDeclarations, true);
            // Accepts types IMC or IMF, or any type ending in C or B, and excludes deleted rows.
            // With one id the text reads: CdsOfflineImportDeclarationID in ('id') AND
            // (DeclarationType = 'IMC' ...) AND IsDeleted = 'false'.
            var sequoiaQuery = new SequoiaQuery(string.Format("{0} AND (DeclarationType = 'IMC' OR DeclarationType = 'IMF' OR " +
                "DeclarationType LIKE '%C' OR DeclarationType LIKE '%B') AND IsDeleted = 'false'", declarationIdStringSection));

            var simplifiedOfflineFrontierDeclaration = CdsDeclarationServiceClient.GetCdsOfflineDeclarationInformation(sequoiaQuery).FirstOrDefault();
            if (simplifiedOfflineFrontierDeclaration != null)
            {
                return new FrontierDeclarationDetailsForSupplementary
                {
                    AcceptanceDate = simplifiedOfflineFrontierDeclaration.AcceptanceDate,
                    MovementReferenceNumber = simplifiedOfflineFrontierDeclaration.MovementReferenceNumber,
                    DeclarationUcr = ExtractDucr(simplifiedOfflineFrontierDeclaration.DeclarationUcr),
                };
            }

            return null;
        }

        /// <summary>
        /// Same pattern as the offline lookup, but it filters on DeclarationID, one fixed internal
        /// type id and a non-null acceptance date.
        /// </summary>
        private FrontierDeclarationDetailsForSupplementary GetCdsFrontierDeclarationDataToBuildFrom(IList<IEntityIdentifier> associatedCdsDeclarationIdentifiers)
        {
            var declarationIdStringSection = ConstructCommaSeparatedListOfAssociatedDeclarationIds(associatedCdsDeclarationIdentifiers, false);
            var sequoiaQuery = new SequoiaQuery(string.Format("{0} AND InternalDeclarationTypeID = '{1}' AND AcceptanceDate IS NOT NULL",
                declarationIdStringSection, Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")));

            // Only the first returned row is used; any other matches are ignored.
            var simplifiedFrontierDeclaration = CdsDeclarationServiceClient.GetCdsDeclarationInformation(sequoiaQuery).FirstOrDefault();
            if (simplifiedFrontierDeclaration != null)
            {
                return new FrontierDeclarationDetailsForSupplementary
                {
                    AcceptanceDate = simplifiedFrontierDeclaration.AcceptanceDate,
                    MovementReferenceNumber = simplifiedFrontierDeclaration.MovementReferenceNumber,
                    DeclarationUcr = ExtractDucr(simplifiedFrontierDeclaration.DeclarationUcr),
                };
            }

            return null;
        }

        /// <summary>
        /// Returns the text before the first '/', so "ABC/12" gives "ABC". A value without a slash
        /// is returned whole, and null or empty becomes an empty string.
        /// </summary>
        private static string ExtractDucr(string declarationUcr)
        {
            if (string.IsNullOrEmpty(declarationUcr))
            {
                return string.Empty;
            }

            if (!declarationUcr.Contains("/"))
            {
                return declarationUcr;
            }

            return declarationUcr.Substring(0, declarationUcr.IndexOf('/'));
        }

        /// <summary>
        /// Produces an IN clause over the identifiers' Ids. Ids a and b give "DeclarationID in
        /// ('a', 'b') " with a trailing space, which the caller's " AND ..." continuation relies
        /// on.
        /// </summary>
        private static StringBuilder ConstructCommaSeparatedListOfAssociatedDeclarationIds(IList<IEntityIdentifier> associatedCdsDeclarations,
            bool isOfflineImportDeclaration)
        {
            // The flag only switches which id column the clause filters on.
            var idType = isOfflineImportDeclaration ? "CdsOfflineImportDeclarationID" : "DeclarationID";
            var stringSection = new StringBuilder();
            stringSection.Append(string.Format("{0} in ('{1}') ", idType,
                string.Join("', '", associatedCdsDeclarations.Select(x => x.Id.ToString()).ToList())));

            return stringSection;
        }

        /// <summary>
        /// Sets the acceptance date only when one was found, and otherwise keeps the declaration's
        /// existing value. It then sets the MRN on the first item and adds DUCR references at
        /// header level.
        /// </summary>
        private void PopulateSupplementaryDeclarationFromFrontier(ICdsDeclaration declarationsToPopulate, DateTime? frontierAcceptanceDateTime,
            string frontierMovementReferenceNumber, string declarationUcr)
        {
            if (frontierAcceptanceDateTime.HasValue)
            {
                declarationsToPopulate.AcceptanceDate = frontierAcceptanceDateTime.Value;
            }

            Logger.Debug(x => x.Message("No acceptance date found for declaration matching frontier MRN matching: [{0}]", frontierAcceptanceDateTime));

            Logger.Debug(x => x.Message("Using qualified frontier simplified declaration to populate supplementary associated to the same job."));
            // Looks for an existing Y/SDE previous document on the first item, matching both codes
            // without regard to case. Requires DeclarationItems to hold at least one item.
            var previousDocumentNOTO = declarationsToPopulate.DeclarationItems[0].PreviousDocuments == null ? null : declarationsToPopulate.DeclarationItems[0].PreviousDocuments.FirstOrDefault(y =>
                "Y".Equals(y.Category, StringComparison.InvariantCultureIgnoreCase) && "SDE".Equals(y.Type, StringComparison.InvariantCultureIgnoreCase));

            if (previousDocumentNOTO != null)
            {
                // An existing Y/SDE entry is updated in place so the item does not end up with
                // two.
                previousDocumentNOTO.Reference = frontierMovementReferenceNumber;
            }
            else
            {
                // Otherwise a new Y/SDE entry carrying the MRN is appended with the next order
                // number.
                PopulatePreviousDocumentToItem(declarationsToPopulate, "Y", "SDE", frontierMovementReferenceNumber);
            }

            // With an empty DUCR, which ExtractDucr returns for a missing UCR, no header documents
            // are added at all.
            if (!string.IsNullOrEmpty(declarationUcr))
            {
                PopulatePreviousDocumentToHeader(declarationsToPopulate, "Y", "DCR", declarationUcr);

                // The DCS entry is added only when the service returns a non-empty next part
                // number for this DUCR.
                string nextPartNumber = CdsDeclarationServiceClient.GetNextDeclarationUcrPartNumber(declarationUcr);
                if (!string.IsNullOrEmpty(nextPartNumber))
                {
                    PopulatePreviousDocumentToHeader(declarationsToPopulate, "Y", "DCS", nextPartNumber);
                }
            }
        }

        /// <summary>
        /// Appends a header-level previous document and creates the list first if it is null.
        /// Unlike the item path, it always adds an entry and never updates an existing one.
        /// </summary>
        private void PopulatePreviousDocumentToHeader(ICdsDeclaration declarationsToPopulate, string category, string type, string reference)
        {
            if (declarationsToPopulate.PreviousDocuments == null)
            {
                declarationsToPopulate.PreviousDocuments = new List<ICdsPreviousDocument>();
            }
            ICdsPreviousDocument previousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            previousDocument.Category = category;
            previousDocument.Type = type;
            previousDocument.Reference = reference;
            // The order is one past the highest existing order, so orders 1 and 3 give 4.
            // DefaultIfEmpty lets Max run on an empty list without throwing.
            previousDocument.Order = declarationsToPopulate.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            declarationsToPopulate.PreviousDocuments.Add(previousDocument);
        }

        /// <summary>
        /// Same append logic as the header version, applied to the first declaration item's
        /// previous documents.
        /// </summary>
        private void PopulatePreviousDocumentToItem(ICdsDeclaration declarationsToPopulate, string category, string type, string reference)
        {
            if (declarationsToPopulate.DeclarationItems[0].PreviousDocuments == null)
            {
                declarationsToPopulate.DeclarationItems[0].PreviousDocuments = new List<ICdsPreviousDocument>();
            }

            ICdsPreviousDocument previousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            previousDocument.Category = category;
            previousDocument.Type = type;
            previousDocument.Reference = reference;
            // Numbering is per item, so it is independent of the header list's orders.
            previousDocument.Order = declarationsToPopulate.DeclarationItems[0].PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            declarationsToPopulate.DeclarationItems[0].PreviousDocuments.Add(previousDocument);
        }

        /// <summary>
        /// A job header object in the context takes precedence over the related identifiers. Both
        /// are matched by the IJobHeader type name.
        /// </summary>
        private IEntityIdentifier GetRelatedJobHeaderIdentifier(IList<IEntityIdentifier> relatedIdentifiers, IDictionary<string, Object> context)
        {
            var jobHeaderEntityName = typeof(IJobHeader).Name;
            object item;
            // The context value is cast directly, so a non-IJobHeader object stored under this key
            // throws an InvalidCastException.
            if (context.TryGetValue(jobHeaderEntityName, out item))
            {
                var jobHeaderItem = (IJobHeader)item;
                return m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeaderItem);
            }

            // Takes the first related identifier whose EntityType equals the type name exactly
            // (case-sensitive); any further matches are ignored.
            var jobHeaderIdentifier = relatedIdentifiers.FirstOrDefault(x => x.EntityType == jobHeaderEntityName);
            if (jobHeaderIdentifier != null)
            {
                return jobHeaderIdentifier;
            }

            Logger.Debug(x => x.Message("No JobHeader Identifier found in related identifiers"));
            return null;
        }
    }
}
