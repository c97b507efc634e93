/*
 * Adds or updates previous-document entries on a declaration being built, but only when its
 * internal declaration type matches one fixed id and the related identifiers include a job header.
 * BuildUpCdsDeclaration fetches supplementary export declaration information for that job, then
 * UpsertPreviousDocumentsHeader writes a "DCR" entry from the declaration UCR, a "DCS" entry
 * holding the next UCR part number and, when a linked declaration of an allowed type has an
 * acceptance date, a "CLE" entry of MRN plus date. Each entry type is updated in place when it
 * already exists, otherwise created with Order one past the current maximum. Both service clients
 * are created on first use and cached in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.SubBuilders
{
    /// <summary>
    /// Implements both builder interfaces; its only state is the two resolved dependencies and the
    /// two lazily cached service clients.
    /// </summary>
    public class ExportSupplementaryDeclarationPreviousDocumentPopulator : ICdsDeclarationBuilder, ICdsDeclarationBuildup
    {
        /// <summary>
        /// One logger per class, named after the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Null until the matching property is first read; from then on the same client instance is
        /// reused.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;


        /// <summary>
        /// Fixed priority of 70, exposed through the builder interface.
        /// </summary>
        public int Priority
        {
            get
            {
                return 70;
            }
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // The factory is called only while the field is null, so every later read returns
                // the client created the first time.
                return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        /// <summary>
        /// Resolves the factory and entity provider once from the container; creating the service
        /// clients is deferred until a build actually needs them.
        /// </summary>
        public ExportSupplementaryDeclarationPreviousDocumentPopulator(IUnityContainer unityContainer)
        {
            m_ServiceClientFactory = unityContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
        }

        /// <summary>
        /// Returns the same list it was given on every path; the only effect is changing the first
        /// entry's declaration, and the context dictionary is not read.
        /// </summary>
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers,
            ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            // Any other internal declaration type passes through unchanged, before any service
            // call is made.
            if (internalDeclarationType.Id != Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"))
            {
                return declarationDetails;
            }

            IEntityIdentifier relatedJobHeaderIdentifier = GetRelatedJobHeaderIdentifier(relatedIdentifiers);

            if (relatedJobHeaderIdentifier == null)
            {
                Logger.Debug(x => x.Message("Declaration to build is not associated with any job therefore not of interest for Export Supplementary Declaration Previous Document Populator"));
                return declarationDetails;
            }

            SupplementaryExportDeclarationInformation c21OrSimplifiedDeclarationInformation = CdsDeclarationServiceClient.GetSupplementaryExportDeclarationInformation(relatedJobHeaderIdentifier);
            // The null-conditional makes a null response and a response without a
            // DeclarationIdentifier both count as "no link".
            if (c21OrSimplifiedDeclarationInformation?.DeclarationIdentifier == null)
            {
                Logger.Debug(x => x.Message("The associated job is not linked to any C21 or simplified declaration for supplementary declaration builder"));
                return declarationDetails; // This DUCR is not linked to an export ducr at all
            }
            
            // Only the response at index 0 is populated; any other responses in the list are left
            // as they are.
            ICdsDeclaration cdsDeclaration = declarationDetails[0].CdsDeclaration;

            UpsertPreviousDocumentsHeader(cdsDeclaration, c21OrSimplifiedDeclarationInformation, relatedJobHeaderIdentifier);
            return declarationDetails;
        }

        /// <summary>
        /// Asks the service for the next part number for this UCR and falls back to "001" when it
        /// returns null or an empty string; the result becomes the DCS entry's Reference.
        /// </summary>
        private void CheckAndSetDucrPart(ICdsDeclaration cdsDeclaration, string referenceInformationDucr)
        {
            string nextUcrPart = CdsDeclarationServiceClient.GetNextDeclarationUcrPartNumber(referenceInformationDucr);

            if (string.IsNullOrEmpty(nextUcrPart))
            {
                nextUcrPart = "001";
            }

            UpsertDucrPartNumber(cdsDeclaration, nextUcrPart);
        }

        /// <summary>
        /// Upsert keyed on Type "DCS": when one exists, only its Reference and Category are
        /// overwritten and nothing is added, so repeated builds do not grow the list.
        /// </summary>
        private void UpsertDucrPartNumber(ICdsDeclaration declarationToPopulate, string partNumber)
        {
            var existingPartNumberHeader = GetExistingDeclarationUcrPartPreviousDocument(declarationToPopulate);

            if (existingPartNumberHeader != null)
            {
                existingPartNumberHeader.Reference = partNumber;
                existingPartNumberHeader.Category = "Z";
                return;
            }

            var ducrPartHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            ducrPartHeader.Type = "DCS";
            ducrPartHeader.Category = "Z";
            ducrPartHeader.Reference = partNumber;
            // The new Order is one past the highest existing Order, so orders 1, 2 and 4 give 5;
            // DefaultIfEmpty stops Max from throwing when the list is empty.
            ducrPartHeader.Order = declarationToPopulate.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            declarationToPopulate.PreviousDocuments.Add(ducrPartHeader);
        }

        /// <summary>
        /// Combines both id filters with a non-null acceptance date into one query and keeps only
        /// the first result; returns null when the service returns null or no rows.
        /// </summary>
        private FrontierDeclarationDetailsForSupplementary GetCdsFrontierDeclarationDataToBuildFrom(IList<IEntityIdentifier> associatedCdsDeclarationIdentifiers)
        {
            StringBuilder commaSeparatedListOfAssociatedDeclarationIds = ConstructCommaSeparatedListOfAssociatedDeclarationIds(associatedCdsDeclarationIdentifiers);
            StringBuilder commaSeparatedListOfAllowableFrontierInternalDeclaraionTypeIds = ConstructCommaSeparatedListOfAllowableFrontierInternalDeclaraionTypeIds();

            // With two linked ids A and B the filter reads DeclarationID in ('A', 'B') AND
            // InternalDeclarationTypeID in (...) AND AcceptanceDate IS NOT NULL.
            var query = new SequoiaQuery(string.Format("{0} AND {1} AND AcceptanceDate IS NOT NULL", commaSeparatedListOfAssociatedDeclarationIds, commaSeparatedListOfAllowableFrontierInternalDeclaraionTypeIds));
            // If several declarations match, whichever the service returns first is used.
            CdsDeclarationInformation cdsDeclarationInformation = CdsDeclarationServiceClient.GetCdsDeclarationInformation(query)?.FirstOrDefault();
            if (cdsDeclarationInformation != null)
            {
                return new FrontierDeclarationDetailsForSupplementary
                {
                    AcceptanceDate = cdsDeclarationInformation.AcceptanceDate,
                    MovementReferenceNumber = cdsDeclarationInformation.MovementReferenceNumber
                };
            }

            return null;
        }

        /// <summary>
        /// Builds the single type clause; joining with "', '" inside the outer quotes puts each of
        /// the three ids in its own quoted literal.
        /// </summary>
        private static StringBuilder ConstructCommaSeparatedListOfAllowableFrontierInternalDeclaraionTypeIds()
        {
            var allowableInternalDeclarationTypeIds = new[]
            {
                Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4"),
                Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"),
                Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"),
            };
            var declarationTypeIds = new StringBuilder();
            declarationTypeIds.Append(string.Format("InternalDeclarationTypeID in ('{0}')", string.Join("', '", allowableInternalDeclarationTypeIds.Select(x => x.ToString()).ToList())));
            return declarationTypeIds;
        }

        private static StringBuilder ConstructCommaSeparatedListOfAssociatedDeclarationIds(IList<IEntityIdentifier> associatedCdsDeclarationIdentifiers)
        {
            var declarationIds = new StringBuilder();
            // The caller returns early when no ids are linked, so this always receives at least
            // one id.
            declarationIds.Append(string.Format("DeclarationID in ('{0}')", string.Join("', '", associatedCdsDeclarationIdentifiers.Select(x => x.Id.ToString()).ToList())));
            return declarationIds;
        }

        private ICdsPreviousDocument GetExistingDeclarationUcrPartPreviousDocument(ICdsDeclaration cdsDeclaration)
        {
            // First entry of Type "DCS", or null; the caller has already made sure
            // PreviousDocuments is not null.
            return cdsDeclaration.PreviousDocuments.FirstOrDefault(x => x.Type == "DCS");
        }

        /// <summary>
        /// Order matters: the DCR entry is written first, then the DCS part number, then the
        /// frontier lookup, so the first two are saved even when no frontier declaration is found.
        /// </summary>
        private void UpsertPreviousDocumentsHeader(ICdsDeclaration declarationToPopulate, SupplementaryExportDeclarationInformation information, IEntityIdentifier relatedJobHeaderIdentifier)
        {
            if (declarationToPopulate.PreviousDocuments == null)
            {
                // Creating the list here lets every later helper read from and Add to
                // PreviousDocuments without its own null check.
                declarationToPopulate.PreviousDocuments = new List<ICdsPreviousDocument>();
            }

            var existingPreviousDocument = GetExistingDeclarationUcrPreviousDocument(declarationToPopulate);
            if (existingPreviousDocument != null)
            {
                // simply update the information
                existingPreviousDocument.Reference = information.DeclarationUcr;
                // Category follows IsSimplified: "Y" when it is true, "Z" otherwise; the same rule
                // applies to a new entry below.
                existingPreviousDocument.Category = information.IsSimplified ? "Y" : "Z";
            }
            else
            {
                // we are going to add a set of previous documents related to the C21 or Simplified Frontier declaration
                var relatedDucrHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
                relatedDucrHeader.Type = "DCR";
                relatedDucrHeader.Category = information.IsSimplified ? "Y" : "Z";
                relatedDucrHeader.Reference = information.DeclarationUcr;
                relatedDucrHeader.Order = declarationToPopulate.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                declarationToPopulate.PreviousDocuments.Add(relatedDucrHeader);
            }

            // The part number lookup is keyed on the same DeclarationUcr that was just written as
            // the DCR reference.
            CheckAndSetDucrPart(declarationToPopulate, information.DeclarationUcr);

            Logger.Debug(x => x.Message("About to invoke Entity Linking Service Client to Get Cds Declarations Linked To Job"));
            IList<IEntityIdentifier> associatedCdsDeclarationIdentifiers = EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(relatedJobHeaderIdentifier);

            // Get the details from the frontier declaration to use to build the previous document header
            if (associatedCdsDeclarationIdentifiers == null || !associatedCdsDeclarationIdentifiers.Any())
            {
                Logger.Debug(x => x.Message("No frontier declaration details found on the job. Unable to populate supplementary declaration from a frontier"));
                return;
            }

            var cdsDetailsToUse = GetCdsFrontierDeclarationDataToBuildFrom(associatedCdsDeclarationIdentifiers);
            // Null here means none of the linked declarations has an allowed type and an
            // acceptance date.
            if (cdsDetailsToUse == null)
            {
                Logger.Debug(x => x.Message("No frontier declaration details found on the job. Unable to populate supplementary declaration from a frontier"));
                return;
            }

            Logger.Debug(x => x.Message("Found frontier declaration details matching MRN: [{0}]", cdsDetailsToUse.MovementReferenceNumber));
            PopulateSupplementaryDeclarationFromFrontier(declarationToPopulate, cdsDetailsToUse.AcceptanceDate, cdsDetailsToUse.MovementReferenceNumber);
        }

        private void PopulateSupplementaryDeclarationFromFrontier(ICdsDeclaration declarationToPopulate, DateTime? acceptanceDate, string movementReferenceNumber)
        {
            // Without an acceptance date a warning is logged and no CLE entry is added or changed.
            if (!acceptanceDate.HasValue)
            {
                Logger.Warn(x => x.Message("No acceptance date found for declaration matching frontier MRN: [{0}]", movementReferenceNumber));
                return;
            }

            // The "ddMMyyyy" format gives eight digits, day first, with no separators; the
            // Reference becomes the MRN, one space, then those digits.
            string acceptanceDateString = acceptanceDate.Value.ToString("ddMMyyyy");
            
            // Upsert keyed on Type "CLE": an existing entry gets a new Category and Reference and
            // keeps its Order.
            var existingCleFrontierHeader = declarationToPopulate.PreviousDocuments.FirstOrDefault(x => x.Type == "CLE");
            if (existingCleFrontierHeader != null)
            {
                existingCleFrontierHeader.Category = "Y";
                existingCleFrontierHeader.Reference = string.Format("{0} {1}", movementReferenceNumber, acceptanceDateString);
                return;
            }

            var cleFrontierHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            cleFrontierHeader.Category = "Y";
            cleFrontierHeader.Type = "CLE";
            cleFrontierHeader.Reference = string.Format("{0} {1}", movementReferenceNumber, acceptanceDateString);
            cleFrontierHeader.Order = declarationToPopulate.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            declarationToPopulate.PreviousDocuments.Add(cleFrontierHeader);
        }

        private ICdsPreviousDocument GetExistingDeclarationUcrPreviousDocument(ICdsDeclaration cdsDeclaration)
        {
            // First entry of Type "DCR", or null; used to decide between updating in place and
            // adding a new entry.
            return cdsDeclaration.PreviousDocuments.FirstOrDefault(x => x.Type == "DCR");
        }

        private IEntityIdentifier GetRelatedJobHeaderIdentifier(IList<IEntityIdentifier> relatedIdentifiers)
        {
            // Matches the exact EntityType string "IJobHeader"; the first match is used, and null
            // means the declaration has no job.
            return relatedIdentifiers.FirstOrDefault(x => x.EntityType == "IJobHeader");
        }
    }
}
