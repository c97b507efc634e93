/*
 * Read-only pairing of a printer with a report to print on it, plus a non-nullable time it was
 * queued.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    
    public interface IQueuedReport
    {
        IPrinter Printer { get; }
        IReportPrinter Report { get; }
        DateTime QueuedAt { get; }
    }
}
