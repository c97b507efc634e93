/*
 * Turns document metadata into a report-list row that keeps the source metadata plus a name and
 * creation-time string copied once at construction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    public class CtcDeclarationReportsListViewObject
    {
        public IDocumentMetaData MetaData { get; private set; }

        public string ReportName { get; set; }

        public string ReportDate { get; set; }

        public CtcDeclarationReportsListViewObject(IDocumentMetaData documentMetaData)
        {
            MetaData = documentMetaData;
            ReportName = documentMetaData.Name;
            // The "G" format gives the general short-date and long-time form under the current
            // culture. Later changes to the metadata do not update this string.
            ReportDate = documentMetaData.CreatedOn.ToString("G");
        }
    }
}
