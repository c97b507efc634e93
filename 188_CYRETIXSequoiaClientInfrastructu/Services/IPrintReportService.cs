using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Service that prints a report
    /// </summary>
    public interface IPrintReportService
    {
        void PrintReport(CYRETIXBusinessObject reportDataSource, String reportName);
    }
}
