/*
 * Decides whether a document about to be added to a declaration matches one already in its
 * document list. Two overloads take the candidate from a CRM document or from a stock item
 * document, and both apply the same rule. An existing document matches only when its code equals
 * the candidate's and it has the same combination of status present or absent and reference
 * present or absent. Whichever of status and reference are present must also be equal. Every
 * string comparison ignores case using the invariant culture.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    public static class ProducedDocumentsChecker
    {
        /// <summary>
        /// The four if blocks cover the four combinations of a null or set status lookup and an
        /// empty or set reference, so exactly one of them runs; if its query finds nothing, the
        /// method returns false.
        /// </summary>
        public static bool DoesDocumentAlreadyExist(IList<IGbDeclarationDocument> existingDocuments, ICrmDocument crmDocumentToAdd)
        {
            if (crmDocumentToAdd.DocumentStatusLookup != null && !string.IsNullOrEmpty(crmDocumentToAdd.Reference))
            {
                // Both present: the existing document needs a non-null status and a non-empty
                // reference, and both must match.
                if (existingDocuments.Where(x => x.Code.Code.Equals(crmDocumentToAdd.DocumentCodeLookup.Code, System.StringComparison.InvariantCultureIgnoreCase)).Where(y => !(y.Status == null || string.IsNullOrEmpty(y.Reference))).Where(z => z.Status.Code.Equals(crmDocumentToAdd.DocumentStatusLookup.Code, System.StringComparison.InvariantCultureIgnoreCase) && z.Reference.Equals(crmDocumentToAdd.Reference, System.StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    return true;
                }
            }
            if (crmDocumentToAdd.DocumentStatusLookup != null && string.IsNullOrEmpty(crmDocumentToAdd.Reference))
            {
                // Status only: the existing document needs a status with the same code and an
                // empty reference; for example, a candidate with status A and no reference does
                // not match an existing document with status a and reference R1.
                if (existingDocuments.Where(x => x.Code.Code.Equals(crmDocumentToAdd.DocumentCodeLookup.Code, System.StringComparison.InvariantCultureIgnoreCase)).Where(y => !(y.Status == null || !string.IsNullOrEmpty(y.Reference))).Where(z => z.Status.Code.Equals(crmDocumentToAdd.DocumentStatusLookup.Code, System.StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    return true;
                }
            }
            if (crmDocumentToAdd.DocumentStatusLookup == null && !string.IsNullOrEmpty(crmDocumentToAdd.Reference))
            {
                if (existingDocuments.Where(x => x.Code.Code.Equals(crmDocumentToAdd.DocumentCodeLookup.Code, System.StringComparison.InvariantCultureIgnoreCase)).Where(y => !(y.Status != null || string.IsNullOrEmpty(y.Reference))).Where(z => z.Reference.Equals(crmDocumentToAdd.Reference, System.StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    return true;
                }
            }

            if (crmDocumentToAdd.DocumentStatusLookup == null && string.IsNullOrEmpty(crmDocumentToAdd.Reference))
            {
                // Neither present: any existing document with the same code, no status and an
                // empty reference counts as a match.
                if (existingDocuments.Where(x => x.Code.Code.Equals(crmDocumentToAdd.DocumentCodeLookup.Code, System.StringComparison.InvariantCultureIgnoreCase)).Where(y => !(y.Status != null || !string.IsNullOrEmpty(y.Reference))).Any())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the same four-way rule as the CRM overload, except that an empty status string
        /// counts as absent, and the candidate's plain status and code strings are compared with
        /// the existing document's Status.Code and Code.Code.
        /// </summary>
        public static bool DoesDocumentAlreadyExist(IList<IGbDeclarationDocument> existingDocuments, IStockItemDocument stockItemDocumentToAdd)
        {
            if (!string.IsNullOrEmpty(stockItemDocumentToAdd.DocumentStatus) && !string.IsNullOrEmpty(stockItemDocumentToAdd.DocumentReference))
            {
                if (existingDocuments.Where(x => x.Code.Code.Equals(stockItemDocumentToAdd.DocumentCode, System.StringComparison.InvariantCultureIgnoreCase)).Where(y => !(y.Status == null || string.IsNullOrEmpty(y.Reference))).Where(z => z.Status.Code.Equals(stockItemDocumentToAdd.DocumentStatus, System.StringComparison.InvariantCultureIgnoreCase) && z.Reference.Equals(stockItemDocumentToAdd.DocumentReference, System.StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    return true;
                }
            }
            if (!string.IsNullOrEmpty(stockItemDocumentToAdd.DocumentStatus) && string.IsNullOrEmpty(stockItemDocumentToAdd.DocumentReference))
            {
                if (existingDocuments.Where(x => x.Code.Code.Equals(stockItemDocumentToAdd.DocumentCode, System.StringComparison.InvariantCultureIgnoreCase)).Where(y => !(y.Status == null || !string.IsNullOrEmpty(y.Reference))).Where(z => z.Status.Code.Equals(stockItemDocumentToAdd.DocumentStatus, System.StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    return true;
                }
            }
            if (string.IsNullOrEmpty(stockItemDocumentToAdd.DocumentStatus) && !string.IsNullOrEmpty(stockItemDocumentToAdd.DocumentReference))
            {
                if (existingDocuments.Where(x => x.Code.Code.Equals(stockItemDocumentToAdd.DocumentCode, System.StringComparison.InvariantCultureIgnoreCase)).Where(y => !(y.Status != null || string.IsNullOrEmpty(y.Reference))).Where(z => z.Reference.Equals(stockItemDocumentToAdd.DocumentReference, System.StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    return true;
                }
            }

            if (string.IsNullOrEmpty(stockItemDocumentToAdd.DocumentStatus) && string.IsNullOrEmpty(stockItemDocumentToAdd.DocumentReference))
            {
                // Only the code is compared here, since the candidate has nothing else to match
                // on.
                if (existingDocuments.Where(x => x.Code.Code.Equals(stockItemDocumentToAdd.DocumentCode, System.StringComparison.InvariantCultureIgnoreCase)).Where(y => !(y.Status != null || !string.IsNullOrEmpty(y.Reference))).Any())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
