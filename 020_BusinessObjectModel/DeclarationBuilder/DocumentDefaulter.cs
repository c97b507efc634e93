/*
 * Removes from each declaration item the documents that match a party account's CrmDocuments
 * entries whose CpcCode names a customs procedure other than the item's own. OLE and OLI
 * declarations are left alone. Imports look at the consignee and declarant accounts, and exports
 * at the consignor and declarant accounts. For each item, CheckAddedDocuments runs once per
 * account, and every matching document is removed through RemoveDocument.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class DocumentDefaulter : IDeclarationDefaulter
    {
        #region IDeclarationDefaulter Members

        /// <summary>
        /// Returns 999, the same value AiStatementDefaulter reports.
        /// </summary>
        public int Priority
        {
            get { return 999; }
        }

        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            // The type row is compared by instance against the OLE and OLI rows loaded through
            // this declaration's PersistenceManager.
            if(ReferenceEquals(declarationToPopulate.DeclarationType, DeclarationTypeDataRow.OLE(declarationToPopulate.PersistenceManager)) ||
               ReferenceEquals(declarationToPopulate.DeclarationType, DeclarationTypeDataRow.OLI(declarationToPopulate.PersistenceManager)) 
               )
            {
                return;
            }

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
                // Both accounts are applied to the same item in turn; a document already removed
                // by the first pass is simply not found by the second.
                CheckAddedDocuments(declarationItem, importDeclaration.SadHeader.ConsigneeParty.Account);
                CheckAddedDocuments(declarationItem, importDeclaration.SadHeader.DeclarantParty.Account);
            }
        }

        private void HandleExportDeclaration(Declaration exportDeclaration)
        {
            foreach (DeclarationItem declarationItem in exportDeclaration.SadHeader.DeclarationItems)
            {
                CheckAddedDocuments(declarationItem, exportDeclaration.SadHeader.ConsignorParty.Account);
                CheckAddedDocuments(declarationItem, exportDeclaration.SadHeader.DeclarantParty.Account);
            }
        }

        private void CheckAddedDocuments(DeclarationItem declarationItem, Account account)
        {
            // A null account contributes no removals, so that party's CRM documents never affect
            // the item.
            if(BusinessObjectFunctions.IsBusinessObjectNull(account))
            {
                return;
            }

            foreach (CrmDocument crmDocument in account.CrmDocuments)
            {
                // A null CpcCode becomes empty, so the Trim calls below need no null check.
                string cpcCode = crmDocument.CpcCode ?? string.Empty;

                //wildcard
                if (string.IsNullOrEmpty(cpcCode.Trim()) || cpcCode.Trim().Equals(declarationItem.CustomsProcedureCode, StringComparison.CurrentCultureIgnoreCase))
                {
                    // A blank code, or one equal to the item's procedure code once trimmed and
                    // case-insensitive, keeps the matching documents. Only a different code, for
                    // example Y2 on an item with X1, leads to removal.
                    continue;
                }

                // Taking a snapshot with ToArray keeps the Where query from enumerating Documents
                // while RemoveDocument is called on it.
                var documentsToRemove =
                    declarationItem.Documents.Where(document => DocumentsAreEqual(document, crmDocument)).
                    ToArray();

                foreach (Document document in documentsToRemove)
                {
                    declarationItem.RemoveDocument(document);
                }
            }
        }


        /// <summary>
        /// The documents match only when all of these hold: DocumentCode and DocumentStatus are the
        /// same instances, Quantity is equal under ==, and Reference and Reason agree after
        /// trimming, with null or empty counted as empty and case ignored. For example, Reference
        /// null against '' matches, but Quantity 1 against 2 does not.
        /// </summary>
        private bool DocumentsAreEqual(Document declaredDocument, CrmDocument crmDocument)
        {
            string declaredReference = 
                string.IsNullOrEmpty(declaredDocument.Reference) ? 
                    string.Empty : 
                    declaredDocument.Reference.Trim();

            string crmDocumentReference = 
                string.IsNullOrEmpty(crmDocument.Reference) ? 
                    string.Empty : 
                    crmDocument.Reference.Trim();

            string declaredReason = 
                string.IsNullOrEmpty(declaredDocument.Reason) ? 
                    string.Empty : 
                    declaredDocument.Reason.Trim();

            string crmDocumentReason = 
                string.IsNullOrEmpty(crmDocument.Reason) ? 
                    string.Empty : 
                    crmDocument.Reason.Trim();


            return
                ReferenceEquals(declaredDocument.DocumentCode, crmDocument.DocumentCode) &&
                ReferenceEquals(declaredDocument.DocumentStatus, crmDocument.DocumentStatus) &&
                declaredDocument.Quantity == crmDocument.Quantity &&
                declaredReference.Equals(crmDocumentReference, StringComparison.CurrentCultureIgnoreCase) &&
                declaredReason.Equals(crmDocumentReason, StringComparison.CurrentCultureIgnoreCase);
        }


        #endregion
    }
}
