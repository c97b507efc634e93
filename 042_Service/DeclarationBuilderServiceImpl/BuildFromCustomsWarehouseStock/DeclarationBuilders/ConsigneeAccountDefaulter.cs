/*
 * Adds a consignee's CRM documents and AI statements that are flagged for automatic addition to
 * each declaration in a build, at header level and at item level. BuildUpDeclaration gets one CRM
 * client and hands it, declaration by declaration, to Populate, which fills documents first and
 * then AI statements. Each half looks up the consignee's entries by short code and stops if there
 * is no consignee, short code or result. It then keeps the export or import entries according to
 * the declaration type and adds any header-level or item-level entry that is not already present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    public class ConsigneeAccountDefaulter : IDeclarationBuilder, IDeclarationBuildup
    {
        /// <summary>
        /// Static, so one logger instance serves every instance of this class.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used to create every new declaration document and AI statement entity this class adds.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        public int Priority
        {
            get { return 320; }
        }

        public ConsigneeAccountDefaulter(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails,
                                                                   IDeclarationBuilderInformation builderInformation,
                                                                   IDictionary<string, object> context)
        {
            // One client is fetched per call and shared by the documents and AI statements lookups
            // of every declaration in the list.
            ICrmServiceClient crmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();

            foreach (IBuildDeclarationResponse bdr in declarationDetails)
            {
                Populate(bdr.Declaration, crmServiceClient);    
            }

            // Returns the same list it received, with each declaration changed in place.
            return declarationDetails;
        }

        private void Populate(IGbDeclaration declaration, ICrmServiceClient crmServiceClient)
        {
            // The two steps are independent: each one makes its own CRM call and returns early on
            // its own when it has nothing to add.
            PopulateDocuments(declaration, crmServiceClient);
            PopulateAiStatements(declaration, crmServiceClient);
        }
        #region documents
        private void PopulateDocuments(IGbDeclaration declaration, ICrmServiceClient crmServiceClient)
        {
            IList<ICrmDocument> crmDocuments = null;
            // A missing consignee or an empty short code only logs a message; crmDocuments stays
            // null, so the check below ends the method.
            if (declaration.Consignee == null || String.IsNullOrEmpty(declaration.Consignee.ShortCode))
            {
                // The lambda overload lets the logger skip building the message when debug output
                // is off.
                Logger.Debug(x => x.Message("{0}", declaration.Consignee == null ? (object)"Consignee not set on declaration; unable to look up documents" : (object)"Consignee has no shortcode; unable to look up documents"));
            }
            else
            {
                Logger.DebugFormat("About to populate autoinsert documents of consignee {0} for declaration with ducr {1} and part {2}",
                                    declaration.Consignee.ShortCode, 
                                    declaration.DeclarationUcr, 
                                    String.IsNullOrEmpty(declaration.DeclarationUcrPartNumber) ? String.Empty : declaration.DeclarationUcrPartNumber);

                crmDocuments = crmServiceClient.GetCrmDocuments(declaration.Consignee.ShortCode);
            }
            // Covers both the skipped lookup and a CRM result that is null or empty.
            if (crmDocuments == null || !crmDocuments.Any())
            {
                Logger.Debug("There are no autoinsert documents associated with consignee");
                return;
            }
            //Weed Out all Documents not relevant to Import and Export
            IList<ICrmDocument> relevantCrmDocuments = declaration.DeclarationType.Code.StartsWith("E", StringComparison.InvariantCultureIgnoreCase) ? 
                                                       crmDocuments.Where(x => x.DocumentCodeLookup.IsExport).ToList() : 
                                                       crmDocuments.Where(x => x.DocumentCodeLookup.IsImport).ToList();


            // Only entries with AutomaticAddToDeclaration set are added. A type code starting with
            // "E" or "e", for example "EX", selects IsExport entries, and any other code selects
            // IsImport entries.
            PopulateHeaderLevelDocuments(declaration, relevantCrmDocuments.Where(doc => doc.AutomaticAddToDeclaration && doc.DocumentCodeLookup.IsHeaderLevel));
            // The item-level set is turned into a list because it is filtered again for every
            // item.
            PopulateItemLevelDocuments(declaration.Items, relevantCrmDocuments.Where(doc => doc.AutomaticAddToDeclaration && doc.DocumentCodeLookup.IsItemLevel).ToList());

        }

        private void PopulateHeaderLevelDocuments(IGbDeclaration declaration, IEnumerable<ICrmDocument> crmDocuments)
        {
            foreach (ICrmDocument crmDocument in crmDocuments)
            {
                // Each added document becomes part of declaration.Documents, so later CRM
                // documents in the same loop are checked against it too.
                if (ProducedDocumentsChecker.DoesDocumentAlreadyExist(declaration.Documents, crmDocument)) continue;

                declaration.Documents.Add(GetNewGbDeclarationDocument(crmDocument));
            }
        }

        private void PopulateItemLevelDocuments(IEnumerable<IGbDeclarationItem> items, IList<ICrmDocument> crmDocuments)
        {
            foreach (IGbDeclarationItem item in items)
            {
                // An entry with no CPC applies to every item. An entry with CPC "4000000" goes
                // only on items whose CustomsProcedureCode equals "4000000", ignoring case.
                var crmDocumentsApplicableToItem = crmDocuments.Where(x => string.IsNullOrEmpty(x.CpcCode) || x.CpcCode.Equals(item.CustomsProcedureCode, StringComparison.InvariantCultureIgnoreCase)).ToList();
                AddDocumentsToItem(item, crmDocumentsApplicableToItem);
            }   
        }

        private void AddDocumentsToItem(IGbDeclarationItem item, IEnumerable<ICrmDocument> crmDocuments)
        {
            foreach (ICrmDocument crmDocument in crmDocuments)
            {
                // Uses the same existence check as header level, but against this item's own
                // document list.
                if (ProducedDocumentsChecker.DoesDocumentAlreadyExist(item.Documents, crmDocument)) continue;

                item.Documents.Add(GetNewGbDeclarationDocument(crmDocument));
            }
        }

        private IGbDeclarationDocument GetNewGbDeclarationDocument(ICrmDocument crmDocument)
        {
            // The new document gets an id from GuidComb.NewComb(), then takes the CRM document's
            // code and status lookups plus its part, quantity, reference and reason.
            var gbDeclarationDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationDocument>(GuidComb.NewComb());

            gbDeclarationDocument.Code = crmDocument.DocumentCodeLookup;
            gbDeclarationDocument.Status = crmDocument.DocumentStatusLookup;
            gbDeclarationDocument.Part = crmDocument.Part;
            gbDeclarationDocument.Quantity = crmDocument.Quantity;
            gbDeclarationDocument.Reference = crmDocument.Reference;
            gbDeclarationDocument.Reason = crmDocument.Reason;
            return gbDeclarationDocument;
        }
        #endregion
        #region aistatements
        private void PopulateAiStatements(IGbDeclaration declaration, ICrmServiceClient crmServiceClient)
        {
            IList<ICrmAiStatement> crmAiStatements = null;
            // Same guard as for documents. A missing consignee or short code leaves
            // crmAiStatements null, and the check below then returns.
            if (declaration.Consignee == null || String.IsNullOrEmpty(declaration.Consignee.ShortCode))
            {
                Logger.Debug(x => x.Message("{0}", declaration.Consignee == null ? (object)"Consignee not set on declaration; unable to look up AI Statements" : (object)"Consignee has no shortcode; unable to look up AI Statements"));
            }
            else
            {
                // Unlike the documents message, the part number is passed as is, even when it is
                // null.
                Logger.DebugFormat("About to populate autoinsert aistatements of consignee {0} for declaration with ducr {1} and part {2}",
                                   declaration.Consignee.ShortCode, 
                                   declaration.DeclarationUcr, 
                                   declaration.DeclarationUcrPartNumber);
                crmAiStatements = crmServiceClient.GetCrmAiStatements(declaration.Consignee.ShortCode);
            }
            if (crmAiStatements == null || !crmAiStatements.Any())
            {
                Logger.Debug("There are no autoinsert aistatements associated with consignee");
                return;
            }

            //Weed Out all AI Statements not relevant to Import and Export
            IList<ICrmAiStatement> relevantCrmAiStatements = declaration.DeclarationType.Code.StartsWith("E", StringComparison.InvariantCultureIgnoreCase) ? 
                                                             crmAiStatements.Where(x => x.AiStatementCodeLookup.IsExport).ToList() : 
                                                             crmAiStatements.Where(x => x.AiStatementCodeLookup.IsImport).ToList();                                      

            PopulateHeaderLevelAiStatements(declaration, relevantCrmAiStatements.Where(ais => ais.AutomaticAddToDeclaration && ais.AiStatementCodeLookup.IsHeaderLevel));
            // Also turned into a list, because it is enumerated once per item.
            PopulateItemLevelAiStatements(declaration.Items, relevantCrmAiStatements.Where(ais => ais.AutomaticAddToDeclaration && ais.AiStatementCodeLookup.IsItemLevel).ToList());
        }

        private void PopulateHeaderLevelAiStatements(IGbDeclaration declaration, IEnumerable<ICrmAiStatement> crmAiStatements)
        {
            foreach (ICrmAiStatement crmAiStatement in crmAiStatements)
            {
                // A statement counts as present when an existing statement's code matches,
                // ignoring case; text is not compared. If two CRM statements share a code, only
                // the first one is added.
                if (!declaration.AiStatements.Any(ais => ais.Code.Code.Equals(crmAiStatement.AiStatementCodeLookup.Code, StringComparison.InvariantCultureIgnoreCase))) declaration.AiStatements.Add(GetNewGbAiStatement(crmAiStatement));
            }
        }

        private void PopulateItemLevelAiStatements(IEnumerable<IGbDeclarationItem> items, IList<ICrmAiStatement> crmAiStatements)
        {
            foreach (IGbDeclarationItem item in items)
            {
                // Empty CPC means the statement applies to all items; otherwise the CPC must match
                // the item's CustomsProcedureCode, ignoring case.
                var crmAiStatementsApplicableToItem = crmAiStatements.Where(x => string.IsNullOrEmpty(x.CpcCode) || x.CpcCode.Equals(item.CustomsProcedureCode, StringComparison.InvariantCultureIgnoreCase)).ToList();
                AddAiStatementsToItem(item, crmAiStatementsApplicableToItem);
            }   
        }

        private void AddAiStatementsToItem(IGbDeclarationItem item, IEnumerable<ICrmAiStatement> crmAiStatements)
        {
            foreach (ICrmAiStatement crmAiStatement in crmAiStatements)
            {
                // Same code-only duplicate check as at header level, applied to this item's own
                // statements.
                if (!item.AiStatements.Any(ais => ais.Code.Code.Equals(crmAiStatement.AiStatementCodeLookup.Code, StringComparison.InvariantCultureIgnoreCase))) item.AiStatements.Add(GetNewGbAiStatement(crmAiStatement));
            }
        }

        private IGbDeclarationAiStatement GetNewGbAiStatement(ICrmAiStatement crmAiStatement)
        {
            // AI statements carry only a code lookup and text, unlike documents, which also carry
            // status, part, quantity, reference and reason.
            var gbAiStatement = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>(GuidComb.NewComb());

            gbAiStatement.Code = crmAiStatement.AiStatementCodeLookup;
            gbAiStatement.Text = crmAiStatement.AiStatementText;

            return gbAiStatement;
        }
        #endregion
    }
}
