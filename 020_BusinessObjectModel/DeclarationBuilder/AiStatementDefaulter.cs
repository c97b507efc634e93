/*
 * Removes from each declaration item the AI statements that match a party account's
 * CrmAiStatements entries whose CpcCode names a customs procedure other than the item's own. OLE
 * and OLI declarations are skipped. Imports check the consignee and declarant accounts, and
 * exports check the consignor and declarant accounts. For every item and each chosen account,
 * CheckAddedAiStatements picks out the entries and removes whatever AiStatementsAreEqual pairs
 * with them.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class AiStatementDefaulter : IDeclarationDefaulter
    {
        #region IDeclarationDefaulter Members

        /// <summary>
        /// Returns 999, the same value DocumentDefaulter reports.
        /// </summary>
        public int Priority
        {
            get { return 999; }
        }

        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            // Types are compared by reference, so this matches only when DeclarationType is the
            // very row DeclarationTypeDataRow returns for this PersistenceManager.
            if(ReferenceEquals(declarationToPopulate.DeclarationType, DeclarationTypeDataRow.OLE(declarationToPopulate.PersistenceManager)) ||
               ReferenceEquals(declarationToPopulate.DeclarationType, DeclarationTypeDataRow.OLI(declarationToPopulate.PersistenceManager)) 
               )
            {
                return;
            }

            // Every type that is not import goes down the export path.
            if(declarationToPopulate.DeclarationType.IsImport)
            {
                HandleImportDeclaration(declarationToPopulate);
                return;
            }

            HandleExportDeclaration(declarationToPopulate);
        }

        #endregion

        #region Private

        private void HandleImportDeclaration(Declaration importDeclaration)
        {
            foreach (DeclarationItem declarationItem in importDeclaration.SadHeader.DeclarationItems)
            {
                CheckAddedAiStatements(declarationItem, importDeclaration.SadHeader.ConsigneeParty.Account);
                CheckAddedAiStatements(declarationItem, importDeclaration.SadHeader.DeclarantParty.Account);
            }
        }

        private void HandleExportDeclaration(Declaration exportDeclaration)
        {
            foreach (DeclarationItem declarationItem in exportDeclaration.SadHeader.DeclarationItems)
            {
                CheckAddedAiStatements(declarationItem, exportDeclaration.SadHeader.ConsignorParty.Account);
                CheckAddedAiStatements(declarationItem, exportDeclaration.SadHeader.DeclarantParty.Account);
            }
        }

        private void CheckAddedAiStatements(DeclarationItem declarationItem, Account account)
        {
            // An account that IsBusinessObjectNull reports as null causes no removals for that
            // party.
            if(BusinessObjectFunctions.IsBusinessObjectNull(account))
            {
                return;
            }

            foreach (CrmAiStatement crmAiStatement in account.CrmAiStatements)
            {
                string cpcCode = crmAiStatement.CpcCode ?? string.Empty;

                //wildcard
                if (string.IsNullOrEmpty(cpcCode.Trim()) || cpcCode.Trim().Equals(declarationItem.CustomsProcedureCode, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Blank codes, and codes equal to the item's procedure once trimmed and case
                    // is ignored, keep their statements. For example, entry code ' X1 ' on an item
                    // with X1 is skipped, while entry code Y2 removes its matches.
                    continue;
                }

                // ToArray collects the matches first, so the Where query is no longer walking
                // AIStatements while RemoveAiStatement runs.
                var aiStatementsToRemove =
                    declarationItem.AIStatements.Where(document => AiStatementsAreEqual(document, crmAiStatement)).
                    ToArray();

                foreach (AIStatement aiStatement in aiStatementsToRemove)
                {
                    declarationItem.RemoveAiStatement(aiStatement);
                }
            }
        }


        /// <summary>
        /// Codes must be the same object instance. Texts are trimmed, null or empty counts as
        /// empty, and case is ignored under the current culture, so ' Abc' matches 'ABC'.
        /// </summary>
        private bool AiStatementsAreEqual(AIStatement declaredAiStatement, CrmAiStatement crmAiStatement)
        {
            string declaredText = 
                string.IsNullOrEmpty(declaredAiStatement.Text) ? 
                    string.Empty : 
                    declaredAiStatement.Text.Trim();

            string crmText = 
                string.IsNullOrEmpty(crmAiStatement.AiStatementText) ? 
                    string.Empty : 
                    crmAiStatement.AiStatementText.Trim();

            return ReferenceEquals(declaredAiStatement.AIStatementCode, crmAiStatement.AIStatementCode) &&
                   declaredText.Equals(crmText, StringComparison.CurrentCultureIgnoreCase);
        }

        #endregion
    }
}
