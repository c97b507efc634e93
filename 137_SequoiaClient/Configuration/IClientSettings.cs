/*
 * Read-write client settings covering its name, startup window state and queue sleep period.
 */
using System;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration
{
    public interface IClientSettings
    {
        string ClientName { get; set; }
        bool StartMinimised { get; set; }
        System.Int32 QueueSleepPeriod { get; set; }
    }
}
