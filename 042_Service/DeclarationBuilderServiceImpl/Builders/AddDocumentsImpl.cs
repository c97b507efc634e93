/*
 * Adds a CRM customer's documents to a built declaration, following the same path as the AI
 * statement builder. Documents are fetched by short code and filtered by the declaration's export
 * or import direction and by automatic adding. They are then added at header level and to each
 * item whose procedure code matches. New documents are built by copying the CRM document's
 * matching properties with ValueInjecter, then setting code, status and identity explicitly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CrmService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    internal class AddDocumentsImpl
    {
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        internal AddDocumentsImpl(ICrmServiceClient crmServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CrmServiceClient = crmServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Returns without change for a null or empty short code or a null CRM result. A type code
        /// starting with E, in any case, selects documents whose lookup is flagged for export;
        /// every other code selects those flagged for import.
        /// </summary>
        internal void PopulateDocuments(IBuildDeclarationResponse declarationResponse, string shortCode)
        {
            if (string.IsNullOrEmpty(shortCode))
            {
                return;
            }

            var crmDocuments = m_CrmServiceClient.GetCrmDocuments(shortCode);
            if (crmDocuments == null)
            {
                return;
            }

            PopulateDocuments(declarationResponse, declarationResponse.Declaration.DeclarationType.Code.StartsWith("E", StringComparison.InvariantCultureIgnoreCase)
                                                       ? crmDocuments.Where(x => x.DocumentCodeLookup.IsExport).ToList()
                                                       : crmDocuments.Where(x => x.DocumentCodeLookup.IsImport).ToList());
        }

        private void PopulateDocuments(IBuildDeclarationResponse declarationResponse, List<ICrmDocument> crmDocuments)
        {
            // Documents flagged both header and item level are added at both levels. Those without
            // AutomaticAddToDeclaration never reach the declaration.
            AddHeaderLevelDocuments(declarationResponse.Declaration, crmDocuments.Where(x => x.AutomaticAddToDeclaration && x.DocumentCodeLookup.IsHeaderLevel).ToList());
            AddItemLevelDocuments(declarationResponse.Declaration.Items, crmDocuments.Where(x => x.AutomaticAddToDeclaration && x.DocumentCodeLookup.IsItemLevel).ToList());
        }

        private void AddHeaderLevelDocuments(IGbDeclaration declaration, IEnumerable<ICrmDocument> crmDocuments)
        {
            if (declaration.Documents == null)
                declaration.Documents = new List<IGbDeclarationDocument>();

            foreach (var document in crmDocuments)
                CheckAndCreateDocument(declaration.Documents, document);
        }

        private void AddItemLevelDocuments(IEnumerable<IGbDeclarationItem> declarationItems, IList<ICrmDocument> crmDocuments)
        {
            foreach (var item in declarationItems)
            {
                if (item.Documents == null)
                    item.Documents = new List<IGbDeclarationDocument>();

                // If there is NO procedure code applicable to the crm document, all items will have the document assigned
                foreach (var document in crmDocuments)
                {
                    // With a CpcCode of "4000", only items whose CustomsProcedureCode is exactly
                    // "4000" receive the document.
                    if (string.IsNullOrEmpty(document.CpcCode) || document.CpcCode == item.CustomsProcedureCode)
                        CheckAndCreateDocument(item.Documents, document);
                }
            }
        }
        
        private void CheckAndCreateDocument(IList<IGbDeclarationDocument> existingDocuments, ICrmDocument crmDocument)
        {
            // Whether a document counts as already present is decided by ProducedDocumentsChecker,
            // not by the code-only comparison used for AI statements.
            if (ProducedDocumentsChecker.DoesDocumentAlreadyExist(existingDocuments, crmDocument))
                return;

            existingDocuments.Add(CreateDocumentFromCrmDocument(crmDocument));
        }

        private IGbDeclarationDocument CreateDocumentFromCrmDocument(ICrmDocument crmDocument)
        {
            var id = GuidComb.NewComb();
            var document = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationDocument>(id);
            // InjectFrom copies same-named properties from the CRM document. Code, Status and Id
            // are assigned afterwards so the lookups are used and the new id is kept, even if a
            // matching Id was copied.
            document.InjectFrom(crmDocument);
            document.Code = crmDocument.DocumentCodeLookup;
            document.Status = crmDocument.DocumentStatusLookup;
            document.Id = id;
            return document;
        }
    }
}
