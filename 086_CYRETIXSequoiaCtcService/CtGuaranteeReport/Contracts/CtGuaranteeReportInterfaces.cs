using System;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.CtcService.CtGuaranteeReport.Contracts
{
    // Written for the build: the CT guarantee report interfaces that the host and the report processor resolve and
    // that CtGuaranteeReportScheduler and CtGuaranteeReportWriter implement; no file held them.

    /// <summary>Runs the CT guarantee reports that are waiting, on a timer, until stopped.</summary>
    public interface ICtGuaranteeReportScheduler
    {
        void Start();

        void Stop();
    }

    /// <summary>Writes the CSV file of a CT guarantee report.</summary>
    public interface ICtGuaranteeReportWriter
    {
        IFileWrapper GenerateCsv(Guid reportId);
    }
}
