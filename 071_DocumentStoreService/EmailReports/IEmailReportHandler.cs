/*
 * Declares a contract for handling a named email report using a document's metadata information.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DocumentStoreService.EmailReports
{
    public interface IEmailReportHandler
    {
        void HandleReport(IDocumentMetaDataInformation documentMetaDataInformation, string reportName);
    }
}
