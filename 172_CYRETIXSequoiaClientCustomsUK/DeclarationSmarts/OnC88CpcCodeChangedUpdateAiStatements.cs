/*
 * Adds CRM AI statements to a declaration item when its customs procedure code changes to a
 * seven-character value. For imports the consignee's and declarant's accounts are read, otherwise
 * the consignor's and declarant's. Each account's CrmAiStatements are filtered by an exact CpcCode
 * match and by the automatic-add flag. A statement is added only if no existing item statement has
 * the same code and equivalent text.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
	public class OnC88CpcCodeChangedUpdateAiStatements : IDeclarationPropertyChangedHandler
	{
		public string PropertyName { get { return "CustomsProcedureCode"; } }

		public System.Type HandledObjectType { get { return typeof (DeclarationItem); } }

		public void OnPropertyChanged(Declaration parentDeclaration, object changedObject, IPersistenceController persistenceController)
		{
			var item = changedObject as DeclarationItem;
			// Only seven-character codes are acted on; shorter or longer values return before any
			// party is read.
			if (BusinessObjectFunctions.IsBusinessObjectNull(item) ||
				string.IsNullOrEmpty(item.CustomsProcedureCode) ||
				item.CustomsProcedureCode.Length != 7)
				return;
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
			// An account-less party yields an empty array, so AddAiStatementToItem adds nothing
			// for it.
			if (BusinessObjectFunctions.IsBusinessObjectNull(declarationParty.Account))
				return new CrmAiStatement[] { };
			return declarationParty.Account.CrmAiStatements;
		}

		private void AddAiStatementToItem(DeclarationItem item, IEnumerable<CrmAiStatement> crmAiStatements)
		{
			if (string.IsNullOrEmpty(item.CustomsProcedureCode))
				return;

			// Each candidate is checked against item.AIStatements as the loop reaches it. Only
			// AIStatementCode and text are compared, so a CRM statement with the same code but
			// different text is still added.
			foreach (CrmAiStatement crmAiStatement in from x in crmAiStatements
													  where !string.IsNullOrEmpty(x.CpcCode) && x.CpcCode.Equals(item.CustomsProcedureCode)
													  let crmAiStatement = x
													  where crmAiStatement.AutomaticAddToDeclaration &&
															!item.AIStatements.Any(declaredAiStatement => declaredAiStatement.AIStatementCode == crmAiStatement.AIStatementCode && IsAiStatementsEqual(declaredAiStatement.Text, crmAiStatement.AiStatementText))
													  select crmAiStatement)
			{
				AIStatement aiStatement = item.AddNewAiStatement();
				aiStatement.AIStatementCode = crmAiStatement.AIStatementCode;
				aiStatement.Text = crmAiStatement.AiStatementText;
			}
		}

		private bool IsAiStatementsEqual(string declaredAiStatementText, string crmAiStatementText)
		{
			// Null and empty both become empty and other text is trimmed, then compared with the
			// invariant culture ignoring case, so "Export " equals "export"; the document handlers
			// use the current culture instead.
			string declaredAiStatementTextValue = string.IsNullOrEmpty(declaredAiStatementText) ? string.Empty : declaredAiStatementText.Trim();
			string crmAiStatementTextValue = string.IsNullOrEmpty(crmAiStatementText) ? string.Empty : crmAiStatementText.Trim();

			return declaredAiStatementTextValue.Equals(crmAiStatementTextValue, System.StringComparison.InvariantCultureIgnoreCase);
		}
	}
}
