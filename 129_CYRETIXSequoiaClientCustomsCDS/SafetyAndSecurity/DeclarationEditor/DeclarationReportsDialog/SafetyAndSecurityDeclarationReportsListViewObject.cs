/*
 * Turns a document's metadata into a row for a reports list, copying its name and a formatted
 * creation date when the object is constructed.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog
{
    public class SafetyAndSecurityDeclarationReportsListViewObject
    {
        public IDocumentMetaData MetaData { get; private set; }        

        public string ReportName { get; set; }

        public string ReportDate { get; set; }

        /// <summary>
        /// A null documentMetaData throws NullReferenceException when Name is read.
        /// </summary>
        public SafetyAndSecurityDeclarationReportsListViewObject(IDocumentMetaData documentMetaData)
        {
            MetaData = documentMetaData;
            ReportName = documentMetaData.Name;
            // ReportDate is fixed here with the general "G" pattern, so later changes to CreatedOn
            // on MetaData do not update it.
            ReportDate = documentMetaData.CreatedOn.ToString("G");
        }
    }
}
