/*
 * Builds RdbQuery objects for CrmDocument rows, filtered through two subqueries: one on the linked
 * DocumentCode (header level, item level or either, and import or export) and one on the linked
 * Account (any of the given IDs). Each public method makes a new query and adds the document-code
 * subquery. It then passes the account subquery to GenerateAccountShortcodeSubQueryClause, which
 * chains the ID clauses with Or. GetAutoInsertedDocumentsAssociatedToParty builds on the
 * header-or-item query and adds a condition on the document row.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
            using System;

    public static class CrmDocumentQueries
    {
        /// <summary>
        /// The shortCodes values are compared with Account.AccountID. isImport chooses whether
        /// IsImport or IsExport must be true on the document code.
        /// </summary>
        public static RdbQuery GetHeaderLevelDocumentsAssociatedToParties(Guid[] shortCodes, bool isImport)
        {
            var query = new RdbQuery(typeof(CrmDocument));

            var documentCodeSubQuery = query.AddSubquery(EntityRelations.DocumentCode_CrmDocument);

            documentCodeSubQuery.AddClause(
                            EntityPropertyDescriptors.DocumentCode.IsHeaderLevel.Name,
                                EntityQueryOp.EQ,
                                true);

            if (isImport)
            {
                documentCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.DocumentCode.IsImport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }
            else
            {
                documentCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.DocumentCode.IsExport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }

            var accountSubQuery = query
                                .AddSubquery(EntityRelations.Account_CrmDocument);

            GenerateAccountShortcodeSubQueryClause(accountSubQuery, shortCodes);

            return query;
        }

        /// <summary>
        /// Mirrors the header-level method, with IsItemLevel as the level clause.
        /// </summary>
        public static RdbQuery GetItemLevelDocumentsAssociatedToParties(Guid[] shortCodes, bool isImport)
        {
            var query = new RdbQuery(typeof(CrmDocument));

            var documentCodeSubQuery = query.AddSubquery(EntityRelations.DocumentCode_CrmDocument);

            documentCodeSubQuery.AddClause(
                            EntityPropertyDescriptors.DocumentCode.IsItemLevel.Name,
                                EntityQueryOp.EQ,
                                true);

            if (isImport)
            {
                documentCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.DocumentCode.IsImport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }
            else
            {
                documentCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.DocumentCode.IsExport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }

            var accountSubQuery = query
                                .AddSubquery(EntityRelations.Account_CrmDocument);

            GenerateAccountShortcodeSubQueryClause(accountSubQuery, shortCodes);

            return query;
        }

        /// <summary>
        /// This query returns CrmDocument rows, the same type as the other methods here.
        /// </summary>
        public static RdbQuery GetHeaderOrItemLevelDocumentCodesAssociatedToParties(
                        Guid[] accountIds,
                        bool isImport)
        {
            var query = new RdbQuery(typeof(CrmDocument));

            var documentCodeSubQuery = query.AddSubquery(EntityRelations.DocumentCode_CrmDocument);

            documentCodeSubQuery.AddClause(
                            EntityPropertyDescriptors.DocumentCode.IsHeaderLevel.Name,
                                EntityQueryOp.EQ,
                                true);

            documentCodeSubQuery.AddClause(
                              EntityPropertyDescriptors.DocumentCode.IsItemLevel.Name,
                                  EntityQueryOp.EQ,
                                  true);

            // The Or comes after the two level clauses it joins, so either level matches. The
            // import/export clause that follows stays outside this Or.
            documentCodeSubQuery.AddOperator(EntityBooleanOp.Or);

            if (isImport)
            {
                documentCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.DocumentCode.IsImport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }
            else
            {
                documentCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.DocumentCode.IsExport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }

            var accountSubQuery = query.AddSubquery(EntityRelations.Account_CrmDocument);

            // An empty array adds no account clause, and a null array throws when its Length is
            // read.
            GenerateAccountShortcodeSubQueryClause(accountSubQuery, accountIds);

            return query;
        }

        public static RdbQuery GetAutoInsertedDocumentsAssociatedToParty(
                                    Account account,
                                    bool isImport)
        {
            // One account becomes a one-element ID array, so the account subquery holds a single
            // clause with no Or. A null account throws when AccountID is read.
            var query = GetHeaderOrItemLevelDocumentCodesAssociatedToParties(
                new Guid[] { account.AccountID },
                isImport);

            // This clause sits on the outer query, so it filters on the CrmDocument row's own
            // AutomaticAddToDeclaration flag.
            query.AddClause(
                EntityPropertyDescriptors.CrmDocument.AutomaticAddToDeclaration.Name,
                    EntityQueryOp.EQ,
                    true);

            return query;
        }
        /// <summary>
        /// Adds one AccountID equality clause per value and adds an Or after each clause from the
        /// second on. For [a, b, c] this yields a, b, Or, c, Or, meaning (a or b) or c. A single
        /// value yields one clause with no Or.
        /// </summary>
        private static void GenerateAccountShortcodeSubQueryClause(
            RdbSubquery subQuery,
            Guid[] shortCodes)
        {
            for (var i = 0; i < shortCodes.Length; i++)
            {
                subQuery.AddClause(
                    EntityPropertyDescriptors.Account.AccountID.Name,
                    EntityQueryOp.EQ,
                    shortCodes[i]);

                if (i >= 1)
                {
                    subQuery.AddOperator(EntityBooleanOp.Or);
                }
            }
        }
    }
}
