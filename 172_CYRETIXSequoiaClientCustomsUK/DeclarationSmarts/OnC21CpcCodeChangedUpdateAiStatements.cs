/*
 * Reacts to a changed customs procedure code on a declaration item by copying matching AI
 * statements from the CRM accounts of the relevant parties onto that item. A statement is copied
 * only when it is flagged for automatic adding and its CPC equals the item's code. Imports draw
 * from the consignee and the declarant, and all other declarations from the consignor and the
 * declarant. A statement already on the item with the same code and equal text is skipped, which
 * keeps two parties with the same statement from adding it twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
    public class OnC21CpcCodeChangedUpdateAiStatements : IDeclarationPropertyChangedHandler
    {
        /// <summary>
        /// The controller matches this name against any modified object, so the cast below is what
        /// limits the handler to items.
        /// </summary>
        public string PropertyName { get { return "CustomsProcedureCode"; } }

        public Type HandledObjectType { get { return typeof (DeclarationItem); } }

        public void OnPropertyChanged(Declaration parentDeclaration, object changedObject, IPersistenceController persistenceController)
        {
            var item = changedObject as DeclarationItem;
            // Non-items, and codes that are empty or not exactly seven characters long, are
            // ignored.
            if (BusinessObjectFunctions.IsBusinessObjectNull(item) || string.IsNullOrEmpty(item.CustomsProcedureCode) || item.CustomsProcedureCode.Length != 7)
                return;

            // The declarant is processed second in both branches, so statements it shares with the
            // first party are skipped as duplicates.
            if (parentDeclaration.DeclarationType.IsImport)
            {
                AddAiStatement(parentDeclaration.SadHeader.ConsigneeParty, item);
                AddAiStatement(parentDeclaration.SadHeader.DeclarantParty, item);
            }
            else
            {
                AddAiStatement(parentDeclaration.SadHeader.ConsignorParty, item);
                AddAiStatement(parentDeclaration.SadHeader.DeclarantParty, item);
            }
        }

        private void AddAiStatement(IDeclarationParty declarationParty, DeclarationItem item)
        {
            AddAiStatementToItem(item, GetAiStatementsFromParty(declarationParty));
        }

        private IEnumerable<CrmAiStatement> GetAiStatementsFromParty(IDeclarationParty declarationParty)
        {
            // A party with no account contributes an empty sequence.
            return BusinessObjectFunctions.IsBusinessObjectNull(declarationParty.Account) ? new CrmAiStatement[0] : declarationParty.Account.CrmAiStatements;
        }

        private void AddAiStatementToItem(DeclarationItem item, IEnumerable<CrmAiStatement> crmAiStatements)
        {
            // An empty code returns early here as well, although OnPropertyChanged has already
            // excluded it.
            if(string.IsNullOrEmpty(item.CustomsProcedureCode))
                return;
            // The account statement's CPC is compared exactly and case-sensitively with the item's
            // code; statements without a CPC never match.
            IEnumerable<CrmAiStatement> crmAiStatementsByCpc = from x in crmAiStatements select x into ai
                                                               where !string.IsNullOrEmpty(ai.CpcCode) && ai.CpcCode.Equals(item.CustomsProcedureCode)
                                                               select ai;

            foreach (var crmAiStatement in crmAiStatementsByCpc)
            {
                if (!crmAiStatement.AutomaticAddToDeclaration)
                    continue;

                // The check runs against the item's current list, which includes statements added
                // earlier in this loop or during the other party's pass.
                if (item.AIStatements.Any(x => x.AIStatementCode == crmAiStatement.AIStatementCode && IsAiStatementsEqual(x.Text, crmAiStatement.AiStatementText)))
                    continue;

                var aiStatement = item.AddNewAiStatement();
                aiStatement.AIStatementCode = crmAiStatement.AIStatementCode;
                aiStatement.Text = crmAiStatement.AiStatementText;
            }
        }

        private bool IsAiStatementsEqual(string declaredAiStatementText, string crmAiStatementText)
        {
            // Null and empty both become empty, and both sides are trimmed. So " ABC " equals
            // "abc", and a whitespace-only text equals a null one.
            declaredAiStatementText = string.IsNullOrEmpty(declaredAiStatementText) ? string.Empty : declaredAiStatementText.Trim();
            crmAiStatementText = string.IsNullOrEmpty(crmAiStatementText) ? string.Empty : crmAiStatementText.Trim();
            return declaredAiStatementText.Equals(crmAiStatementText, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
