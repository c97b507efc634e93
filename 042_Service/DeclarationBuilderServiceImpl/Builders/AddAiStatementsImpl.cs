/*
 * Copies a CRM customer's AI statements onto a built declaration. The statements fetched for a
 * short code are narrowed to the declaration's direction and to those marked for automatic adding.
 * They are then sent down a header path and an item path. Each path creates its target list if it
 * is missing and adds a statement only when no entry with the same code is already there, so
 * running it again on the same declaration adds nothing.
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

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    internal class AddAiStatementsImpl
    {
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        internal AddAiStatementsImpl(ICrmServiceClient crmServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CrmServiceClient = crmServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Leaves the declaration untouched when the short code is null or empty, or when the CRM
        /// client returns null. An empty CRM list still runs through and only makes sure the AI
        /// statement lists exist.
        /// </summary>
        internal void PopulateAiStatements(IBuildDeclarationResponse declarationResponse, string shortCode)
        {
            if (string.IsNullOrEmpty(shortCode))
            {
                return;
            }

            var crmAiStatements = m_CrmServiceClient.GetCrmAiStatements(shortCode);
            if (crmAiStatements == null)
            {
                return;
            }

            // The direction test is a case-insensitive prefix match, so a type code of "EX" or
            // "ex" takes the export filter. Any other code, including an empty one, takes the
            // import filter.
            PopulateAiStatements(declarationResponse, declarationResponse.Declaration.DeclarationType.Code.StartsWith("E", StringComparison.InvariantCultureIgnoreCase)
                                                          ? crmAiStatements.Where(x => x.AiStatementCodeLookup.IsExport).ToList()
                                                          : crmAiStatements.Where(x => x.AiStatementCodeLookup.IsImport).ToList());
        }

        private void PopulateAiStatements(IBuildDeclarationResponse declarationResponse, IList<ICrmAiStatement> crmAiStatements)
        {
            // A statement whose lookup is both header and item level passes both filters and is
            // added at both levels. Statements not flagged for automatic adding are dropped here.
            AddHeaderLevelAiStatements(declarationResponse.Declaration, crmAiStatements.Where(x => x.AutomaticAddToDeclaration && x.AiStatementCodeLookup.IsHeaderLevel).ToList());
            AddItemLevelAiStatements(declarationResponse.Declaration.Items, crmAiStatements.Where(x => x.AutomaticAddToDeclaration && x.AiStatementCodeLookup.IsItemLevel).ToList());
        }

        private void AddHeaderLevelAiStatements(IGbDeclaration declaration, IEnumerable<ICrmAiStatement> crmAiStatements)
        {
            if (declaration.AiStatements == null)
                declaration.AiStatements = new List<IGbDeclarationAiStatement>();

            foreach (var aiStatement in crmAiStatements)
                CheckAndCreateAiStatement(declaration.AiStatements, aiStatement);
        }

        private void AddItemLevelAiStatements(IEnumerable<IGbDeclarationItem> declarationItems, IList<ICrmAiStatement> crmAiStatements)
        {
            foreach (var item in declarationItems)
            {
                if (item.AiStatements == null)
                    item.AiStatements = new List<IGbDeclarationAiStatement>();

                // If there is NO procedure code applicable to the crm ai statement, all items will have the ai statement assigned
                foreach (var aiStatement in crmAiStatements)
                {
                    // For example, a statement with CpcCode "4000" reaches only items whose
                    // CustomsProcedureCode is exactly "4000", compared case-sensitively.
                    if (string.IsNullOrEmpty(aiStatement.CpcCode) || aiStatement.CpcCode == item.CustomsProcedureCode)
                        CheckAndCreateAiStatement(item.AiStatements, aiStatement);
                }
            }
        }

        private void CheckAndCreateAiStatement(IList<IGbDeclarationAiStatement> existingAiStatements, ICrmAiStatement crmAiStatement)
        {
            // An existing entry with the same code wins, so its text is kept. A CRM list that
            // holds one code twice adds it only once.
            if (existingAiStatements.Any(x => x.Code.Code.Equals(crmAiStatement.AiStatementCodeLookup.Code)))
                return;

            existingAiStatements.Add(CreateAiStatementFromCrmAiStatement(crmAiStatement));
        }

        private IGbDeclarationAiStatement CreateAiStatementFromCrmAiStatement(ICrmAiStatement crmAiStatement)
        {
            // Each statement gets a fresh entity with a new comb Guid, and the CRM lookup is
            // assigned directly as its Code.
            var aiStatement = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>(GuidComb.NewComb());
            aiStatement.Code = crmAiStatement.AiStatementCodeLookup;
            aiStatement.Text = crmAiStatement.AiStatementText;
            
            return aiStatement;
        }
    }
}
