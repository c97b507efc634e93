/*
 * Wraps a document's metadata as one report row, copying its name and formatting its creation time
 * with the culture-dependent "G" general date/time pattern.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports
{
    public class IcsDeclarationReportsListViewObject
    {
        public IDocumentMetaData MetaData { get; private set; }
        public string ReportName { get; set; }
        public string ReportDate { get; set; }

        public IcsDeclarationReportsListViewObject(IDocumentMetaData documentMetaData)
        {
            MetaData = documentMetaData;
            ReportName = documentMetaData.Name;
            ReportDate = documentMetaData.CreatedOn.ToString("G");
        }
    }
}
