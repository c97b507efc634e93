/*
 * Declares one operation that receives stored CT guarantee report data for processing.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.CtGuaranteeReport.Contracts
{
    public interface ICtGuaranteeReportProcessor
    {
        void ProcessCtGuaranteeReport(ICtcCtGuaranteeReportData reportData);
    }
}
