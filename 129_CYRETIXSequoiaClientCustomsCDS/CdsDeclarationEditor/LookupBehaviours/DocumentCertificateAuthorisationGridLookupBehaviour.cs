/*
 * Supplies grid lookups for the Type and Status columns of document, certificate and authorisation
 * rows. Type is looked up among document codes for imports or exports, depending on the header
 * declaration type. Status is looked up among document statuses narrowed to the row's current
 * Type. SetViewObject must supply the header before a Type lookup, because the import or export
 * choice reads it.
 */
using System.Text;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class DocumentCertificateAuthorisationGridLookupBehaviour : IGridLookupBehaviour<CdsDeclarationViewObject>
    {
        #region Instance Fields

        private readonly ILookupHandler m_LookupHandler;
        private CdsDeclarationViewObject m_HeaderViewObject;

        #endregion

        #region Constructors

        public DocumentCertificateAuthorisationGridLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }   
        #endregion

        #region Private Methods

        public void SetViewObject(CdsDeclarationViewObject headerViewObject)
        {
            m_HeaderViewObject = headerViewObject;
        }

        public void LookupAction(GridQuestionMarkArgs args, object row)
        {
            // Only Type and Status get a lookup; any other column leaves the handler uncalled.
            if (args.BoundPropertyName == "Type")
            {
                m_LookupHandler?.HandleLookupWithCustomQuery<ICdsDocumentCodeLookup>(args.EnteredText, row, "Type", "Code",
                    new SequoiaQuery(m_HeaderViewObject.InternalDeclarationType.Id.IsDeclarationImportType()
                        ? "([Code] Like '%{0}%' OR [Description] Like '%{0}%') AND IsImport = true"
                        : "([Code] Like '%{0}%' OR [Description] Like '%{0}%') AND IsExport = true"));
            }
            if (args.BoundPropertyName == "Status")
            {
                // The status query reads Type from this row, so the row must be a
                // DocumentCertificateAuthorisationReferenceViewObject.
                var rowViewObject = row as DocumentCertificateAuthorisationReferenceViewObject;
                m_LookupHandler?.HandleLookupWithCustomQuery<ICdsDocumentStatusLookup>(args.EnteredText, row, "Status", "Code",
                    new SequoiaQuery(BuildQueryForStatus(rowViewObject)));
            }
        }

        /// <summary>
        /// Starts from the code or description match and adds a document type clause when the row
        /// has a Type, with single quotes doubled. For example, Type AB'C gives " AND DocumentType
        /// = 'AB''C'". With an empty or null Type, no clause is added and the filter does not
        /// narrow by type.
        /// </summary>
        private string BuildQueryForStatus(DocumentCertificateAuthorisationReferenceViewObject rowViewObject)
        {
            var filter = new StringBuilder();
            filter.Append("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");

            if (!string.IsNullOrEmpty(rowViewObject.Type))
            {
                filter.Append(string.Format(" AND DocumentType = '{0}'", rowViewObject.Type.Replace("'", "''")));
            }
            return filter.ToString();
        }
        #endregion
    }
}
