/*
 * Builds the reason and error-message texts of a CUSRES report and stores them either on a
 * SadAcceptanceResponse or as XML elements under a report header.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using Edifact.Directory04A.Cusres;

    internal static class FtxSegmentTranslator
    {
        internal static void HandleFtxSegments(SadAcceptanceResponse sadResponse, CusresReportMessage message)
        {
            sadResponse.Reason = GetReasonText(message.ReportMessages);
            sadResponse.ErrorMessage = GetErrorMessageText(message.ErrorDetails);
        }

        internal static void HandleFtxSegments(XContainer reportHeader, CusresReportMessage message)
        {
            XmlPopulator.PopulateElement(reportHeader, "reason", "value", GetReasonText(message.ReportMessages));
            XmlPopulator.PopulateElement(reportHeader, "errorMessage", "value", GetErrorMessageText(message.ErrorDetails));
        }

        /// <summary>
        /// Appends each segment's text followed by Environment.NewLine, so segments "A" and "B"
        /// give "A", newline, "B", newline. An empty sequence gives an empty string, not null.
        /// </summary>
        private static string GetReasonText(IEnumerable<CusresReportFtxSegment> reportFtxSegments)
        {
            var text = new StringBuilder();

            foreach (var ftxSegment in reportFtxSegments)
            {
                text.Append(ftxSegment.Text);
                text.Append(System.Environment.NewLine);
            }

            return text.ToString();
        }

        /// <summary>
        /// Joins the text in the same way as GetReasonText, but over the error-detail segments
        /// instead of the report ones.
        /// </summary>
        private static string GetErrorMessageText(IEnumerable<CusresFtxSegment> ftxSegments)
        {
            var text = new StringBuilder();

            foreach (var ftxSegment in ftxSegments)
            {
                text.Append(ftxSegment.Text);
                text.Append(System.Environment.NewLine);
            }

            return text.ToString();
        }
    }
}
