/*
 * Copies CRM documents onto a declaration item once its customs procedure code is seven characters
 * long. Import declarations draw on the consignee's and declarant's accounts, and all others on
 * the consignor's and declarant's. Each account's CrmDocuments pass through a filter: the CpcCode
 * must match exactly and the automatic-add flag must be set. Any document that DocumentsAreEqual
 * considers already present on the item is skipped; the rest are copied field by field into new
 * item documents.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
	public class OnC88CpcCodeChangedUpdateDocuments : IDeclarationPropertyChangedHandler
	{
		public string PropertyName { get { return "CustomsProcedureCode"; } }
		public System.Type HandledObjectType { get { return typeof (DeclarationItem); } }

		public void OnPropertyChanged(Declaration parentDeclaration, object changedObject, IPersistenceController persistenceController)
		{
			var item = changedObject as DeclarationItem;
			// A non-DeclarationItem, an empty code or a length other than seven, such as "400000",
			// ends the handler before any account is read.
			if (BusinessObjectFunctions.IsBusinessObjectNull(item) ||
				string.IsNullOrEmpty(item.CustomsProcedureCode) ||
				item.CustomsProcedureCode.Length != 7)
				return;
			// Parties run in sequence with the declarant last, each one filtered against the
			// item's documents at the time it is processed.
			if (parentDeclaration.DeclarationType.IsImport)
			{
				AddDocument(parentDeclaration.SadHeader.ConsigneeParty, item);
				AddDocument(parentDeclaration.SadHeader.DeclarantParty, item);
			}
			else
			{
				AddDocument(parentDeclaration.SadHeader.ConsignorParty, item);
				AddDocument(parentDeclaration.SadHeader.DeclarantParty, item);
			}
		}

		private void AddDocument(IDeclarationParty declarationParty, DeclarationItem item)
		{
			AddDocumentToItem(item, GetDocumentsFromParty(declarationParty));
		}

		private IEnumerable<CrmDocument> GetDocumentsFromParty(IDeclarationParty declarationParty)
		{
			// Returning an empty array keeps the enumeration in AddDocumentToItem valid when the
			// party has no account.
			if (BusinessObjectFunctions.IsBusinessObjectNull(declarationParty.Account))
				return new CrmDocument[] { };
			return declarationParty.Account.CrmDocuments;
		}

		private void AddDocumentToItem(DeclarationItem item, IEnumerable<CrmDocument> crmDocuments)
		{
			if (string.IsNullOrEmpty(item.CustomsProcedureCode))
				return;

			// CpcCode comparison here is ordinal and case-sensitive, while the duplicate test is
			// lazy and reads item.Documents per candidate; Part is copied but ignored by
			// DocumentsAreEqual.
			foreach (var crmDocument in from x in crmDocuments
										where !string.IsNullOrEmpty(x.CpcCode) && x.CpcCode.Equals(item.CustomsProcedureCode)
										let crmDocument = x
										where !item.Documents.Any(declaredDocument => DocumentsAreEqual(declaredDocument, crmDocument)) &&
											  x.AutomaticAddToDeclaration
										select crmDocument)
			{
				Document document = item.AddNewDocument();

				document.DocumentCode = crmDocument.DocumentCode;
				document.DocumentStatus = crmDocument.DocumentStatus;
				document.Part = crmDocument.Part;
				document.Quantity = crmDocument.Quantity;
				document.Reason = crmDocument.Reason;
				document.Reference = crmDocument.Reference;
			}
		}

		private bool DocumentsAreEqual(Document declaredDocument, CrmDocument crmDocument)
		{
			// References and reasons are trimmed and null is treated as empty, so a declared
			// Reason of null equals a CRM Reason of "" and "REF1 " equals "ref1".
			string declaredDocumentReference = string.IsNullOrEmpty(declaredDocument.Reference) ? string.Empty : declaredDocument.Reference.Trim();
			string crmDocumentReference = string.IsNullOrEmpty(crmDocument.Reference) ? string.Empty : crmDocument.Reference.Trim();
			string declaredDocumentReason = string.IsNullOrEmpty(declaredDocument.Reason) ? string.Empty : declaredDocument.Reason.Trim();
			string crmDocumentReason = string.IsNullOrEmpty(crmDocument.Reason) ? string.Empty : crmDocument.Reason.Trim();

			// DocumentCode, DocumentStatus and Quantity must match exactly; only the two text
			// fields get the relaxed, case-insensitive current-culture comparison.
			return declaredDocument.DocumentCode == crmDocument.DocumentCode &&
				   declaredDocument.DocumentStatus == crmDocument.DocumentStatus &&
				   declaredDocument.Quantity == crmDocument.Quantity &&
				   declaredDocumentReference.Equals(crmDocumentReference, System.StringComparison.CurrentCultureIgnoreCase) &&
				   declaredDocumentReason.Equals(crmDocumentReason, System.StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
