/*
 * Fills a safety and security declaration item's ProducedDocuments from the CDS declaration it is
 * derived from. Entries come first from the item's document certificate authorisation references,
 * then from the header's previous documents, then from the item's previous documents, and are
 * appended in that order. Each source entry's Type is looked up by code in the safety and security
 * document certificate lookup, and entries without a match are dropped. New documents are created
 * through the domain entities provider. Nothing removes duplicates, so a document listed on both
 * the header and the item appears twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration {
    public class SafetyAndSecurityDeclarationDocumentPopulator {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase
                                                                                                   .GetCurrentMethod()
                                                                                                   .DeclaringType);

        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Factory for the produced document entities that are appended to the list.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public SafetyAndSecurityDeclarationDocumentPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The item's ProducedDocuments list must already exist, because entries are added to it
        /// and it is never replaced or cleared. The header's previous documents are copied onto
        /// this one item alongside the item's own.
        /// </summary>
        public void PopulateSafetyAndSecurityDocuments(IList<ICdsPreviousDocument> cdsDeclarationHeaderPreviousDocuments, ICdsDeclarationItem cdsDeclarationItemToPopulateFrom, ISafetyAndSecurityDeclarationItem safetyAndSecurityItemToPopulate)
        {
            Logger.Debug(x => x.Message("Populating S & S declaraion produced documents from associated CDS declaration"));
            PopulateSafetyAndSecurityDeclarationDocumentsFromCdsDeclarationDocumentCeritficates(cdsDeclarationItemToPopulateFrom.DocumentCertificateAuthorisationReferences, safetyAndSecurityItemToPopulate.ProducedDocuments);
            PopulateSafetyAndSecurityDeclarationDocumentsFromCdsDeclarationPreviousDocuments(cdsDeclarationHeaderPreviousDocuments, cdsDeclarationItemToPopulateFrom.PreviousDocuments, safetyAndSecurityItemToPopulate.ProducedDocuments);
        }

        private void PopulateSafetyAndSecurityDeclarationDocumentsFromCdsDeclarationPreviousDocuments(IList<ICdsPreviousDocument> cdsDeclarationHeaderPreviousDocuments, IList<ICdsPreviousDocument> cdsDeclarationItemPreviousDocuments, List<ISafetyAndSecurityDocument> safetyAndSecurityProducedDocuments)
        {
            // An empty list skips that copy and its debug message; header documents are always
            // added before item documents.
            if (cdsDeclarationHeaderPreviousDocuments.Any()) PopulateDocumentsFromCdsDeclarationHeaderPreviousDocuments(cdsDeclarationHeaderPreviousDocuments, safetyAndSecurityProducedDocuments);
            if (cdsDeclarationItemPreviousDocuments.Any()) PopulateDocumentsFromCdsDeclarationItemPreviousDocuments(cdsDeclarationItemPreviousDocuments, safetyAndSecurityProducedDocuments);
        }

        private void PopulateDocumentsFromCdsDeclarationItemPreviousDocuments(IList<ICdsPreviousDocument> cdsDeclarationPreviousDocuments, List<ISafetyAndSecurityDocument> safetyAndSecurityProducedDocuments)
        {
            Logger.Debug(x => x.Message("Populating Safety And Security Documents from CDS declaration item Previous Documents"));
            foreach (var cdsDeclarationItemPreviousDocumentCertificate in cdsDeclarationPreviousDocuments)
            {
                // The document's Type fills the {0} placeholder of the Code filter. A type with no
                // matching lookup record gives null, and that document is skipped.
                var safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDocumentCertificateLookup>("([Code] = '{0}')", cdsDeclarationItemPreviousDocumentCertificate.Type);

                if (safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup == null) continue;
                var producedDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDocument>();
                producedDocument.Reference = cdsDeclarationItemPreviousDocumentCertificate.Reference;
                // Type is taken from the lookup's Code, so it is the matched code rather than a
                // value copied from the source document.
                producedDocument.Type = safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup.Code;

                safetyAndSecurityProducedDocuments.Add(producedDocument);
            }
        }

        /// <summary>
        /// Applies the same lookup, skip and copy rules as the item version, here to the header's
        /// previous documents.
        /// </summary>
        private void PopulateDocumentsFromCdsDeclarationHeaderPreviousDocuments(IList<ICdsPreviousDocument> cdsDeclarationHeaderPreviousDocuments, List<ISafetyAndSecurityDocument> safetyAndSecurityProducedDocuments)
        {
            Logger.Debug(x => x.Message("Populating Safety And Security Documents from CDS declaration header Previous Documents"));
            foreach (var cdsDeclarationHeaderPreviousDocumentCertificate in cdsDeclarationHeaderPreviousDocuments)
            {
                var safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDocumentCertificateLookup>("([Code] = '{0}')", cdsDeclarationHeaderPreviousDocumentCertificate.Type);

                if (safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup == null) continue;
                var producedDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDocument>();
                producedDocument.Reference = cdsDeclarationHeaderPreviousDocumentCertificate.Reference;
                producedDocument.Type = safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup.Code;

                safetyAndSecurityProducedDocuments.Add(producedDocument);
            }
        }

        private void PopulateSafetyAndSecurityDeclarationDocumentsFromCdsDeclarationDocumentCeritficates(IList<ICdsDocumentCertificateAuthorisationReference> cdsDeclarationDocumentsCertificates, List<ISafetyAndSecurityDocument> safetyAndSecurityItemProducedDocuments)
        {
            Logger.Debug(x => x.Message("Populating S & S declaraion document from Cds Document Certificate Authorisation Reference"));
            // A null list is treated as having no certificates.
            if (cdsDeclarationDocumentsCertificates == null)
            {
                return;
            }

            foreach (var cdsDeclarationDocumentsCertificate in cdsDeclarationDocumentsCertificates)
            {
                var safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDocumentCertificateLookup>("([Code] = '{0}')", cdsDeclarationDocumentsCertificate.Type);

                // Besides an unmatched type, a lookup record whose Code is null or empty also
                // causes the certificate to be skipped, whereas the previous-document paths check
                // only for null.
                if (safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup == null || String.IsNullOrEmpty(safetyAndSecurityDocumentCertificateAuthorisationReferenceLookup.Code)) continue;
                var producedDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDocument>();
                // A waiver carries its text in Reason instead of Identifier. For example, Reason
                // "R" with a null Identifier gives Reference "R", while any non-empty Identifier
                // is used whatever Reason holds.
                producedDocument.Reference = IsWaiverDocument(cdsDeclarationDocumentsCertificate) ? cdsDeclarationDocumentsCertificate.Reason : cdsDeclarationDocumentsCertificate.Identifier;
                // Unlike the previous-document paths, Type is copied from the certificate itself;
                // the lookup only decides whether the certificate is included.
                producedDocument.Type = cdsDeclarationDocumentsCertificate.Type;
                
                safetyAndSecurityItemProducedDocuments.Add(producedDocument);
            }
        }

        /// <summary>
        /// True only when Reason is non-empty and Identifier is null or empty. A certificate with
        /// neither set is not a waiver, so its empty Identifier becomes the reference.
        /// </summary>
        private bool IsWaiverDocument(ICdsDocumentCertificateAuthorisationReference cdsDocumentToEvaluate)
        {
            return !string.IsNullOrEmpty(cdsDocumentToEvaluate.Reason) && String.IsNullOrEmpty(cdsDocumentToEvaluate.Identifier);
        }
    }
}
