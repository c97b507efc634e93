/*
 * Carries one rejection's text, set by FnaReportObject for each rejection element.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.CimFnaReport
{
    public class FnaResponse
    {
        public string RejectionReason { get; set; }
    }
}
