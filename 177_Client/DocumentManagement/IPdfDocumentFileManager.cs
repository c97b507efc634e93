/*
 * Declares a manager that opens, previews or prints a document, as the PrintAction argument
 * chooses. The document can come from stored document metadata, from a stream under a report name
 * or from a DevExpress XtraReport. CreatePdfFile returns a file name for stored metadata.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    using System.IO;

    using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

    using DevExpress.XtraReports.UI;

    public interface IPdfDocumentFileManager
    {
        string PdfFileName { get; }

        void OpenDocumentFromMetaData(IDocumentMetaData documentMetaData, PrintAction actionToTake);

        void OpenDocumentFromStream(Stream documentMetaData, string reportName, PrintAction actionToTake);

        void OpenDocument(XtraReport report, string fileName, PrintAction actionToTake);

        string CreatePdfFile(IDocumentMetaData documentMetaData);
    }
}
