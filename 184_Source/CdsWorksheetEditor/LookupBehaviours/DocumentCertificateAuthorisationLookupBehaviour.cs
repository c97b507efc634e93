/*
 * Handles grid lookups for the Type and Status columns of document, certificate and authorisation
 * rows. For Type, the query is filtered to import or export codes according to the header's
 * worksheet type. For Status, the results are narrowed to the row's current Type when one is set.
 * In both queries the entered-text placeholders are left unformatted for SequoiaQuery.
 * SetViewObject must be called before a Type lookup, because the header is dereferenced there.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours
{
    using System.Text;
    using Client.Infrastructure.Lookup;
    using Client.Infrastructure.SequoiaEntityGridBuilder;
    using Common.Domain.Entities.Lookup;
    using Common.Query;
    using ViewObjects;

    public class DocumentCertificateAuthorisationGridLookupBehaviour : IGridLookupBehaviour<CdsWorksheetViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private CdsWorksheetViewObject m_HeaderViewObject;

        public DocumentCertificateAuthorisationGridLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }

        public void SetViewObject(CdsWorksheetViewObject headerViewObject)
        {
            m_HeaderViewObject = headerViewObject;
        }

        public void LookupAction(GridQuestionMarkArgs args, object row)
        {
            // Any other column is ignored. This is an exact name match, so only "Type" and
            // "Status" open a lookup.
            if (args.BoundPropertyName == "Type")
            {
                // The null-conditional skips the lookup entirely when no handler was injected. The
                // query argument is still built only if the handler is present.
                m_LookupHandler?.HandleLookupWithCustomQuery<ICdsDocumentCodeLookup>(args.EnteredText, row, "Type", "Code", new SequoiaQuery(BuildQueryForType(m_HeaderViewObject.WorksheetType)));
            }
            else if (args.BoundPropertyName == "Status")
            {
                // The row must be a DocumentCertificateAuthorisationReferenceViewObject, because
                // the as cast yields null for any other type and BuildQueryForStatus reads its
                // Type.
                var rowViewObject = row as DocumentCertificateAuthorisationReferenceViewObject;
                m_LookupHandler?.HandleLookupWithCustomQuery<ICdsDocumentStatusLookup>(args.EnteredText, row, "Status", "Code", new SequoiaQuery(BuildQueryForStatus(rowViewObject)));
            }            
        }

        private string BuildQueryForStatus(DocumentCertificateAuthorisationReferenceViewObject rowViewObject)
        {
            var queryBuilder = new StringBuilder();

            // The {0} placeholders stay literal here. Only the document-type clause below is
            // filled in now.
            queryBuilder.Append("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");

            // When the row has no Type yet, the status list is filtered by the entered text alone.
            if (!string.IsNullOrEmpty(rowViewObject.Type))
            {
                // Single quotes are doubled so that the Type value stays inside the string
                // literal: a type of O'X becomes DocumentType = 'O''X'.
                queryBuilder.Append(string.Format(" AND DocumentType = '{0}'", rowViewObject.Type.Replace("'", "''")));
            }

            return queryBuilder.ToString();
        }

        private string BuildQueryForType(string worksheetType)
        {
            const string importQuery = "([Code] Like '%{0}%' OR [Description] Like '%{0}%') AND IsImport = true";
            const string exportQuery = "([Code] Like '%{0}%' OR [Description] Like '%{0}%') AND IsExport = true";

            // Only the exact string "CDS Import" selects import codes. Every other value,
            // including null, selects export codes.
            if(worksheetType == "CDS Import")
                return importQuery;
            
            return exportQuery;
        }
    }
}
