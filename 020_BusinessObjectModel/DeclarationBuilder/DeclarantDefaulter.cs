/*
 * Fills an empty declarant party on a new declaration from an Account, then copies that account's
 * configured defaults onto the declaration. Populate is the only entry point. It checks the source
 * object and returns early if the declarant already holds data. Otherwise it copies identity and
 * primary-address fields, then runs the document, AI statement and declaration-default steps in
 * that order. The document and AI statement steps query the account's persistence manager for
 * auto-inserted records matching the declaration's import flag; header-level records go to the SAD
 * header and item-level records go to every existing item.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>Handles defaulting on the declarant when creating a new declaration based on a declarant.</summary>
    public class DeclarantDefaulter : IDeclarationDefaulter
    {
        /// <summary>Priority of the defaulter, which specifies the order in which to defaults should run against an object. Defaulters with a higher priority will
        /// run before Defaulters with a lower priority, and Defaulters of the same priority may run in any order.</summary>
        public int Priority
        {
            // Zero places this defaulter after any defaulter with a positive priority; changing it
            // moves where it runs relative to the other IDeclarationDefaulter implementations.
            get { return 0; }
        }

        /// <summary>Populate the specified declaration from the provided object. The object can be an Account only.</summary>
        /// <param name="declarationToPopulate">The declaration to populate.</param>
        /// <param name="objectToPopulateFrom">Values used to populate the declaration.</param>
        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            // Validates the argument as an Account business object before the as-cast below relies
            // on it; an argument that is not a CYRETIXBusinessObject reaches the guard as null.
            Guard.Check.ValidBusinessObject<Account>(objectToPopulateFrom as CYRETIXBusinessObject);

            var account = objectToPopulateFrom as Account;
            // Only an empty declarant is defaulted: if it already holds data the whole method
            // returns, so documents, AI statements and declaration defaults are skipped as well
            // and existing entries are never overwritten.
            if (!declarationToPopulate.SadHeader.DeclarantParty.IsEmpty())
                return;

            var declarantParty = declarationToPopulate.SadHeader.DeclarantParty;
            declarantParty.Account = account;
            declarantParty.TradersIdentityNumber = account.Eori;
            declarantParty.Name = account.Name;
            // Takes the first address flagged as primary; FirstOrDefault yields null when the
            // account has no addresses or none is flagged.
            var address = account.Addresses.Where(a => a.IsPrimaryAddress).FirstOrDefault();

            // Without a primary address the street, city, post code and country keep their
            // previous values, while name, EORI, account and short code are still set.
            if (!address.IsBusinessObjectNull ())
            {
                declarantParty.Street = address.Street1;
                declarantParty.City = address.City;
                declarantParty.PostCode = address.PostCode;
                declarantParty.Country = address.Country;
            }
            declarantParty.ShortCode = account.ShortCode;

            // Each of the three steps checks the declaration type itself, so an FSD declaration
            // gets the party fields but no documents, statements or defaults.
            PopulateDefaultDocuments(declarationToPopulate, account);
            PopulateDefaultAiStatements(declarationToPopulate, account);
            PopulateDeclarationDefaults(declarationToPopulate, account);
        }

        private void PopulateDeclarationDefaults(Declaration declarationToPopulate, Account account)
        {
            if (declarationToPopulate.DeclarationType == DeclarationTypeDataRow.FSD(declarationToPopulate.PersistenceManager))
                return;
            if (account.DeclarationDefaults.IsBusinessObjectNull ())
                return;

            // Representation is copied for every non-FSD type whenever the account has defaults,
            // before the deferment conditions are tested.
            declarationToPopulate.SadHeader.Representation = account.DeclarationDefaults.Representation;

            // Deferment fields are written only when AlwaysUseDeferment is set and the type is
            // neither export nor SFD. For example, an import with AlwaysUseDeferment true gets
            // DanPrefix and DefermentNumber, while an export with the same settings gets only
            // Representation.
            if (!account.DeclarationDefaults.AlwaysUseDeferment || declarationToPopulate.DeclarationType.IsExport)
                return;

            if (declarationToPopulate.DeclarationType == DeclarationTypeDataRow.SFD(declarationToPopulate.PersistenceManager))
                return;

            declarationToPopulate.SadHeader.FirstDanPrefix = account.DeclarationDefaults.DanPrefix;
            declarationToPopulate.SadHeader.FirstDefermentNumber = account.DeclarationDefaults.DefermentNumber;
        }

        private static void PopulateDefaultAiStatements(Declaration declaration, Account account)
        {
            if (declaration.DeclarationType == DeclarationTypeDataRow.FSD(declaration.PersistenceManager))
                return;

            // The query uses the account and the declaration's IsImport flag, so import and
            // non-import declarations draw different statement sets; for FSD the check above skips
            // the query entirely.
            var aiStatements = account.PersistenceManager.GetEntities<CrmAiStatement>(CrmAiStatementQueries.GetAutoInsertedAiStatementsAssociatedToParty(account, declaration.DeclarationType.IsImport));

            // The header and item filters are independent, so a record flagged as both is added in
            // both places and one flagged as neither is dropped.
            AddHeaderLevelAiStatements(aiStatements.Where(document => document.IsHeaderLevel), declaration);
            AddItemLevelAiStatements(aiStatements.Where(document => document.IsItemLevel), declaration.SadHeader.DeclarationItems);
        }

        private static void AddItemLevelAiStatements(IEnumerable<CrmAiStatement> itemAiStatements, IEnumerable<DeclarationItem> declarationItems)
        {
            // Only items already on the SAD header at this point receive item-level statements;
            // items added later get none from this defaulter.
            foreach (var item in declarationItems)
            {
                AddAiStatementToItem(itemAiStatements, item);
            }
        }

        private static void AddAiStatementToItem(IEnumerable<CrmAiStatement> itemAiStatements, DeclarationItem declarationItem)
        {
            // Each item gets its own new AIStatement per source record, so two item-level records
            // across three items produce six statements.
            foreach(var aiStatement in itemAiStatements)
            {
                PopulateNewAiStatement(declarationItem.AddNewAiStatement(), aiStatement);
            }
        }

        private static void AddHeaderLevelAiStatements(IEnumerable<CrmAiStatement> headerAiStatements, Declaration declaration)
        {
            foreach (var aiStatement in headerAiStatements)
            {
                PopulateNewAiStatement(declaration.SadHeader.AddNewAiStatement(), aiStatement);
            }
        }

        private static void PopulateNewAiStatement(AIStatement newAiStatement, CrmAiStatement crmAiStatement)
        {
            newAiStatement.AIStatementCode = crmAiStatement.AIStatementCode;
            newAiStatement.Text = crmAiStatement.AiStatementText;
        }

        private static void PopulateDefaultDocuments(Declaration declaration, Account account)
        {
            if (declaration.DeclarationType == DeclarationTypeDataRow.FSD(declaration.PersistenceManager))
                return;

            var documents = account.PersistenceManager.GetEntities<CrmDocument>(CrmDocumentQueries.GetAutoInsertedDocumentsAssociatedToParty(account, declaration.DeclarationType.IsImport));

            AddHeaderLevelDocuments(documents.Where(document => document.IsHeaderLevel), declaration);
            AddItemLevelDocuments(documents.Where(document => document.IsItemLevel), declaration.SadHeader.DeclarationItems);
        }

        private static void AddItemLevelDocuments(IEnumerable<CrmDocument> itemDocuments, IEnumerable<DeclarationItem> declarationItems)
        {
            foreach (var item in declarationItems)
            {
                AddDocumentsToItem(itemDocuments, item);
            }
        }

        private static void AddDocumentsToItem(IEnumerable<CrmDocument> itemDocuments, DeclarationItem declarationItem)
        {
            // Every item receives a fresh Document for each item-level record; for example, three
            // records on four items yield twelve documents.
            foreach (var document in itemDocuments)
            {
                PopulateNewDocument(declarationItem.AddNewDocument(), document);
            }
        }

        private static void AddHeaderLevelDocuments(IEnumerable<CrmDocument> headerDocuments, Declaration declaration)
        {
            foreach (var document in headerDocuments)
            {
                PopulateNewDocument(declaration.SadHeader.AddNewDocument(), document);
            }
        }

        private static void PopulateNewDocument(Document newDocument, CrmDocument crmDocument)
        {
            // Six fields are copied one to one; every other Document field keeps whatever
            // AddNewDocument gave it.
            newDocument.DocumentCode = crmDocument.DocumentCode;
            newDocument.DocumentStatus = crmDocument.DocumentStatus;
            newDocument.Part = crmDocument.Part;
            newDocument.Quantity = crmDocument.Quantity;
            newDocument.Reference = crmDocument.Reference;
            newDocument.Reason = crmDocument.Reason;
        }
    }
}
