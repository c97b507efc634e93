/*
 * Builds RdbQuery objects that select CrmAiStatement rows through two subqueries: one on the
 * linked AIStatementCode (header level, item level or either, plus the import or export flag) and
 * one on the linked Account (any of the given account IDs). Each public method starts a new query
 * and adds the code subquery. It then hands the account subquery to
 * GenerateAccountShortcodeSubQueryClause, which chains the ID clauses with Or.
 * GetAutoInsertedAiStatementsAssociatedToParty reuses the header-or-item query and adds a
 * condition on the statement row itself.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;

    public static class CrmAiStatementQueries
    {
        /// <summary>
        /// isImport picks exactly one of IsImport or IsExport to require on the code, so a code is
        /// never tested for both flags in one query.
        /// </summary>
        public static RdbQuery GetHeaderLevelAiStatementsAssociatedToParties(Guid[] accountIds, bool isImport)
        {
            var query = new RdbQuery(typeof(CrmAiStatement));

            var aiStatementCodeSubQuery = query.AddSubquery(EntityRelations.AIStatementCode_CrmAiStatement);

            aiStatementCodeSubQuery.AddClause(
                            EntityPropertyDescriptors.AIStatementCode.IsHeaderLevel.Name,
                                EntityQueryOp.EQ,
                                true);

            if (isImport)
            {
                aiStatementCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.AIStatementCode.IsImport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }
            else
            {
                aiStatementCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.AIStatementCode.IsExport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }

            var accountSubQuery = query
                                .AddSubquery(EntityRelations.Account_CrmAiStatement);

            // An empty accountIds array adds no account clause to this subquery, and a null array
            // throws when its Length is read.
            GenerateAccountShortcodeSubQueryClause(accountSubQuery, accountIds);

            return query;
        }

        /// <summary>
        /// Same shape as the header-level method, with IsItemLevel as the level clause.
        /// </summary>
        public static RdbQuery GetItemLevelAiStatementsAssociatedToParties(Guid[] accountIds, bool isImport)
        {
            var query = new RdbQuery(typeof(CrmAiStatement));

            var aiStatementCodeSubQuery = query.AddSubquery(EntityRelations.AIStatementCode_CrmAiStatement);

            aiStatementCodeSubQuery.AddClause(
                            EntityPropertyDescriptors.AIStatementCode.IsItemLevel.Name,
                                EntityQueryOp.EQ,
                                true);

            if (isImport)
            {
                aiStatementCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.AIStatementCode.IsImport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }
            else
            {
                aiStatementCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.AIStatementCode.IsExport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }

            var accountSubQuery = query
                                .AddSubquery(EntityRelations.Account_CrmAiStatement);

            GenerateAccountShortcodeSubQueryClause(accountSubQuery, accountIds);

            return query;
        }

        public static RdbQuery GetHeaderOrItemLevelAiStatementsAssociatedToParties(
                        Guid[] accountIds,
                        bool isImport)
        {
            var query = new RdbQuery(typeof(CrmAiStatement));

            var aiStatementCodeSubQuery = query.AddSubquery(EntityRelations.AIStatementCode_CrmAiStatement);

            aiStatementCodeSubQuery.AddClause(
                            EntityPropertyDescriptors.AIStatementCode.IsHeaderLevel.Name,
                                EntityQueryOp.EQ,
                                true);

            aiStatementCodeSubQuery.AddClause(
                              EntityPropertyDescriptors.AIStatementCode.IsItemLevel.Name,
                                  EntityQueryOp.EQ,
                                  true);

            // This Or follows the two level clauses it joins, so a code matches if it is header
            // level or item level. The import/export clause is added after the Or and is not part
            // of it.
            aiStatementCodeSubQuery.AddOperator(EntityBooleanOp.Or);

            if (isImport)
            {
                aiStatementCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.AIStatementCode.IsImport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }
            else
            {
                aiStatementCodeSubQuery.AddClause(
                                EntityPropertyDescriptors.AIStatementCode.IsExport.Name,
                                    EntityQueryOp.EQ,
                                    true);
            }

            var accountSubQuery = query.AddSubquery(EntityRelations.Account_CrmAiStatement);

            GenerateAccountShortcodeSubQueryClause(accountSubQuery, accountIds);

            return query;
        }

        public static RdbQuery GetAutoInsertedAiStatementsAssociatedToParty(
                                    Account account,
                                    bool isImport)
        {
            // The single account's ID goes into a one-element array, so the account subquery gets
            // one ID clause and no Or. A null account throws when AccountID is read.
            var query = GetHeaderOrItemLevelAiStatementsAssociatedToParties(
                new Guid[] { account.AccountID },
                isImport);

            // This clause is added to the outer query, not a subquery, so it tests the
            // CrmAiStatement row's own AutomaticAddToDeclaration flag.
            query.AddClause(
                EntityPropertyDescriptors.CrmAiStatement.AutomaticAddToDeclaration.Name,
                    EntityQueryOp.EQ,
                    true);

            return query;
        }

        /// <summary>
        /// Adds one AccountID equality clause per ID and places an Or after every clause from the
        /// second on, so each Or joins the running result with the newest clause. For IDs [a, b, c]
        /// the sequence is a, b, Or, c, Or, which gives (a or b) or c.
        /// </summary>
        private static void GenerateAccountShortcodeSubQueryClause(
            RdbSubquery subQuery,
            Guid[] accountIds)
        {
            for (var i = 0; i < accountIds.Length; i++)
            {
                subQuery.AddClause(
                    EntityPropertyDescriptors.Account.AccountID.Name,
                    EntityQueryOp.EQ,
                    accountIds[i]);

                // The first clause gets no Or, since nothing comes before it to join to.
                if (i >= 1)
                {
                    subQuery.AddOperator(EntityBooleanOp.Or);
                }
            }
        }
    }
}
