/*
 * Read-only view of a queued print job whose queue time may be null.
 */
using System;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    public interface IQueuedPrintJob
    {
        string JobName { get; }
        DateTime? QueuedAt { get; }
        string RequestingUser { get; }
    }
}
