/*
 * Read-only record of one print attempt: where, what, who, when and whether it succeeded.
 */
using System;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    public interface IPrintLogEntry
    {
        string PrinterName { get; }
        string ReportName { get; }
        string Author { get; }
        bool Successful { get; }
        DateTime PrintedAt { get; }
    }
}
