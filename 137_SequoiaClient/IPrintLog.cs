using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    internal interface IPrintLog
    {
        /// <summary>
        /// write the print job to the log
        /// </summary>
        /// <param name="queuedReport">Queued Report</param>
        /// <param name="printedAt">Time print operation completed</param>
        /// <param name="successful">True if print operation was successful</param>
        void Write(IQueuedReport queuedReport, DateTime printedAt, bool successful);

        /// <summary>
        /// retrieve the log as an array of log objects
        /// </summary>
        /// <returns>Log array</returns>
        List<IPrintLogEntry> GetLog();
    }
}
