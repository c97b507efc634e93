/*
 * Declares a translator contract that exposes its report response as a read-only
 * BusinessObjectSummary.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    using CYRETIX.Sequoia.BusinessObjectModel;

    public interface ICusresReportMessageTranslator
    {
        BusinessObjectSummary ReportResponse { get; }
    }
}
