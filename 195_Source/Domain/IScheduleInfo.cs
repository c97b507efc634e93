using System;
using System.Threading;
using DevExpress.XtraScheduler;

namespace CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Domain
{
    /// <summary>
    /// A provider for the schedule from which the service will operate on 
    /// and check for required data updates
    /// </summary>
    public interface IScheduleInfo
    {
        /// <summary>
        /// Gets or sets the occurence type i.e. (D) Daily (W) Weekly (M) Monthly (MW) MonthlyWeekdays
        /// </summary>
        string OccurenceType { get; set; }

        /// <summary>
        /// Gets or sets the occurs at property i.e. 1200hrs
        /// </summary>
        string OccursAtTime { get; set; }

        /// <summary>
        /// Gets or sets the recurrence info object
        /// </summary>
        RecurrenceInfo RecurrenceInfo { get; set; }

        /// <summary>
        /// Gets or sets the next occurrence date time.
        /// </summary>
        /// <value>The next occurrence date time.</value>
        DateTime? NextOccurrenceDateTime { get; set; }

        /// <summary>
        /// Gets or sets the last updated date.
        /// </summary>
        /// <value>The last updated date.</value>
        DateTime LastUpdatedDate { get; set; }

        /// <summary>
        /// Gets or sets the check schedule interval.
        /// </summary>
        /// <value>The schedule check interval.</value>
        double ScheduleCheckInterval { get; set; }

        /// <summary>
        /// Sets the next occurrence date time.
        /// </summary>
        void SetNextOccurrenceDateTime();

        /// <summary>
        /// Returns a Serialized ScheduleInfo instance
        /// </summary>
        /// <returns></returns>
        string Serialize();

        /// <summary>
        /// Sets the next occurrence date time.
        /// </summary>
        void SetNextOccurrenceDateTimeAsync(ManualResetEvent manualResetEvent);
    }
}
