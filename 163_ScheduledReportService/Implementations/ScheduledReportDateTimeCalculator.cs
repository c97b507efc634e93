/*
 * Works out how long to wait from the current clock until a scheduled report should next be
 * published. GetTimespanForNextReport validates the report, picks a reference time (now, or the
 * start date if that is later) and checks expiry. It then sends monthly reports to the
 * day-of-month helpers and weekly ones to the day-of-week search. It finishes with
 * GetTimeUntilNextReportIsRequired, which turns the chosen date into a span. A TimeSpan.Zero
 * result marks a report past its expiry date. The instance keeps one flag between those steps, so
 * each calculation must run from start to end before the next begins.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
using System.Linq;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations
{
    public class ScheduledReportDateTimeCalculator : IScheduledReportDateTimeCalculator
    {
        /// <summary>
        /// One logger shared by every instance, created for this class's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set in GetTimespanForNextReport and read later in the same call by
        /// GetTimeUntilNextReportIsRequired. It records that the reference time is the start date
        /// rather than now, so the returned span must be extended back to the current clock.
        /// </summary>
        private bool m_ScheduledReportStartDateIsInFuture;

        /// <summary>
        /// Returns the delay from now to the next publish time. Returns TimeSpan.Zero once the
        /// report has expired. Throws InvalidOperationException when the frequency or start date is
        /// missing or the frequency is not a supported combination.
        /// </summary>
        public TimeSpan GetTimespanForNextReport(IScheduledReport scheduledReport)
        {
            if (scheduledReport.Frequency == ReportFrequencyEnum.NotSet)
            {
                throw new InvalidOperationException(
                    $"Unable to calculate timespan of next report. No report frequency is set for report with ID: [{scheduledReport.Id}]");
            }

            if (!scheduledReport.StartDate.HasValue)
            {
                throw new InvalidOperationException(
                    $"Unable to calculate timespan of next report. No report start date is set for report with ID: [{scheduledReport.Id}]");
            }

            // Reset on every call because the field lives on the instance; a true value left from
            // an earlier report would otherwise inflate this report's span.
            m_ScheduledReportStartDateIsInFuture = false;

            DateTime timeToStartFrom = DateTime.Now;
            // A start date in the future becomes the reference point, so the next run is searched
            // from that date instead of from now.
            if (scheduledReport.StartDate.Value > timeToStartFrom)
            {
                Logger.Debug(x => x.Message("Scheduled report not configured to start yet for ReportID [{0}]", scheduledReport.Id));

                timeToStartFrom = scheduledReport.StartDate.Value;
                m_ScheduledReportStartDateIsInFuture = true;
            }

            // Expiry is checked against the reference time. For a report that has not started,
            // this means an expiry before its start date also yields Zero.
            if (scheduledReport.ExpiryDate.HasValue && (scheduledReport.ExpiryDate.Value < timeToStartFrom))
            {
                Logger.Debug(x => x.Message("Report has expired for report ID: [{0}]", scheduledReport.Id));

                return TimeSpan.Zero;
            }

            var StartDate = scheduledReport.StartDate.Value;
            // Monthly is matched by equality before the weekly checks. Frequency is treated as a
            // flags value where Weekly is combined with individual day flags.
            if (scheduledReport.Frequency == ReportFrequencyEnum.Monthly)
            {
                Logger.Debug(x => x.Message("Monthly report detected for report ID: [{0}]", scheduledReport.Id));

                var nextReportDateTime = GetDateTimeOfNextReportForMonthlyReport(scheduledReport, StartDate, timeToStartFrom);

                return GetTimeUntilNextReportIsRequired(scheduledReport, nextReportDateTime, timeToStartFrom);
            }

            if (scheduledReport.Frequency == ReportFrequencyEnum.Weekly)
            {
                // Weekly on its own carries no day flags, so there would be no day to search for.
                throw new InvalidOperationException("Frequency set to weekly without an accompanying days of the week to publish");
            }

            if (scheduledReport.Frequency.HasFlag(ReportFrequencyEnum.Weekly))
            {
                Logger.Debug(x => x.Message("Weekly report detected for report ID: [{0}]", scheduledReport.Id));

                var nextReportDateTime = GetDateTimeOfNextReportForWeeklyReport(scheduledReport, StartDate, timeToStartFrom);

                return GetTimeUntilNextReportIsRequired(scheduledReport, nextReportDateTime, timeToStartFrom);
            }

            throw new InvalidOperationException(
                $"Unable to calculate timespan of next report. Report frequency is not valid for report with ID: [{scheduledReport.Id}]");
        }

        /// <summary>
        /// Converts the chosen publish time into a span measured from now. The result is Zero when
        /// that time lies after the expiry date.
        /// </summary>
        private TimeSpan GetTimeUntilNextReportIsRequired(IScheduledReport scheduledReport, DateTime nextDateTimeToPublish, DateTime timeToStartFrom)
        {
            // Both date helpers are meant to return a time at or after the reference time;
            // anything earlier is reported as a calculation error rather than returned as a
            // negative span.
            if (nextDateTimeToPublish < timeToStartFrom)
            {
                throw new InvalidOperationException(
                    $"Next publish time is less than timeToStartFrom. Invalid time calculation generated at {timeToStartFrom} for scheduled report with ID: [{scheduledReport.Id}]");
            }

            if (scheduledReport.ExpiryDate.HasValue)
            {
                if (nextDateTimeToPublish > scheduledReport.ExpiryDate.Value)
                {
                    Logger.Debug(x => x.Message("The next time to publish is beyond the expiry date. The report should no longer continue to be published"));

                    return TimeSpan.Zero;
                }
            }

            var timeUntilNextReportRequired = nextDateTimeToPublish - timeToStartFrom;
            // Example: now is 1 June 08:00, the start date is 3 June 09:00 and the next publish
            // time is 3 June 09:00. The span from the reference is zero, and adding start minus
            // now gives 2 days 1 hour.
            if (m_ScheduledReportStartDateIsInFuture)
            {
                var timeBetweenNowAndStartDate = timeToStartFrom - DateTime.Now;

                Logger.Debug(x => x.Message("As the evaluated time was based on the start date, will now add the amount of time between now and the start date to the timespan"));

                timeUntilNextReportRequired += timeBetweenNowAndStartDate;
            }

            Logger.Debug(x => x.Message("Calclulated that the next report should be published on {0}. The total time until the next report with ID [{1}] is [{2}]", timeUntilNextReportRequired, scheduledReport.Id, timeUntilNextReportRequired));

            return timeUntilNextReportRequired;
        }

        /// <summary>
        /// The publish time of day always comes from StartDate; only the date part moves.
        /// </summary>
        private DateTime GetDateTimeOfNextReportForWeeklyReport(IScheduledReport scheduledReport, DateTime StartDate, DateTime timeToStartFrom)
        {
            var daysOfWeekToPublish = GetDaysOfWeekToPublishTheReport(scheduledReport.Frequency);

            var dateToPublish = new DateTime(timeToStartFrom.Year, timeToStartFrom.Month, timeToStartFrom.Day, StartDate.Hour, StartDate.Minute, StartDate.Second);

            // The reference day itself qualifies only when it is a publish day and its publish
            // time is still later than the current clock.
            if (daysOfWeekToPublish.Contains(timeToStartFrom.DayOfWeek))
            {
                if (dateToPublish > DateTime.Now)
                {
                    return dateToPublish;
                }
            }

            var currentDayOfWeek = timeToStartFrom.DayOfWeek;

            // Walks forward one day at a time from the day after the reference and stops at the
            // first day in the publish set. Example: reference Friday, days {Monday}: Saturday is
            // 1, Sunday 2, Monday 3, so the result is dateToPublish plus 3 days.
            var daysUntilNextReport = 1;
            while (true)
            {
                currentDayOfWeek = GetNextDayOfWeek(currentDayOfWeek);

                if (daysOfWeekToPublish.Contains(currentDayOfWeek))
                {
                    return dateToPublish.AddDays(daysUntilNextReport);
                }

                ++daysUntilNextReport;
            }
        }

        /// <summary>
        /// Cyclic successor in DayOfWeek order; Saturday falls through to Sunday.
        /// </summary>
        private DayOfWeek GetNextDayOfWeek(DayOfWeek dayOfWeek)
        {
            if (dayOfWeek == DayOfWeek.Sunday)
            {
                return DayOfWeek.Monday;
            }

            if (dayOfWeek == DayOfWeek.Monday)
            {
                return DayOfWeek.Tuesday;
            }

            if (dayOfWeek == DayOfWeek.Tuesday)
            {
                return DayOfWeek.Wednesday;
            }

            if (dayOfWeek == DayOfWeek.Wednesday)
            {
                return DayOfWeek.Thursday;
            }

            if (dayOfWeek == DayOfWeek.Thursday)
            {
                return DayOfWeek.Friday;
            }

            if (dayOfWeek == DayOfWeek.Friday)
            {
                return DayOfWeek.Saturday;
            }

            return DayOfWeek.Sunday;
        }

        /// <summary>
        /// Maps each day flag present in the frequency to the matching System.DayOfWeek. The result
        /// is empty when no day flag is set.
        /// </summary>
        private DayOfWeek[] GetDaysOfWeekToPublishTheReport(ReportFrequencyEnum scheduledReportFrequency)
        {
            IList<DayOfWeek> daysOfWeek = new List<DayOfWeek>();

            if (scheduledReportFrequency.HasFlag(ReportFrequencyEnum.Sunday))
            {
                daysOfWeek.Add(DayOfWeek.Sunday);
            }

            if (scheduledReportFrequency.HasFlag(ReportFrequencyEnum.Monday))
            {
                daysOfWeek.Add(DayOfWeek.Monday);
            }

            if (scheduledReportFrequency.HasFlag(ReportFrequencyEnum.Tuesday))
            {
                daysOfWeek.Add(DayOfWeek.Tuesday);
            }

            if (scheduledReportFrequency.HasFlag(ReportFrequencyEnum.Wednesday))
            {
                daysOfWeek.Add(DayOfWeek.Wednesday);
            }

            if (scheduledReportFrequency.HasFlag(ReportFrequencyEnum.Thursday))
            {
                daysOfWeek.Add(DayOfWeek.Thursday);
            }

            if (scheduledReportFrequency.HasFlag(ReportFrequencyEnum.Friday))
            {
                daysOfWeek.Add(DayOfWeek.Friday);
            }

            if (scheduledReportFrequency.HasFlag(ReportFrequencyEnum.Saturday))
            {
                daysOfWeek.Add(DayOfWeek.Saturday);
            }

            return daysOfWeek.ToArray();
        }

        private DateTime GetDateTimeOfNextReportForMonthlyReport(IScheduledReport scheduledReport, DateTime StartDate, DateTime timeToStartFrom)
        {
            // A null or zero day of month cannot be scheduled.
            if ((scheduledReport.DayOfMonth == null) || (scheduledReport.DayOfMonth == 0))
            {
                throw new InvalidOperationException(
                    $"Unable to calculate timespan of next report. Monthly schedule set but day of month not specified for report with ID: [{scheduledReport.Id}]");
            }

            var dayToPublish = scheduledReport.DayOfMonth.Value;
            // Chooses a helper by comparing the configured day with the reference day: the same
            // day, a later day this month, or a day already passed this month.
            if (dayToPublish == timeToStartFrom.Day)
            {
                return CalculateNextTimeToPublishWhenDayOfMonthToPublishIsSameAsToday(StartDate, timeToStartFrom);
            }

            if (dayToPublish > timeToStartFrom.Day)
            {
                return CalculateNextTimeToPublishWhenDayOfMonthIsGreaterThanToday(StartDate, dayToPublish, timeToStartFrom);
            }

            return CalculateNextTimeToPublishWhenDayToPublishHasAlreadyPassedForCurrentMonth(StartDate, dayToPublish, timeToStartFrom);
        }

        private static DateTime CalculateNextTimeToPublishWhenDayToPublishHasAlreadyPassedForCurrentMonth(DateTime StartDate, int dayToPublish, DateTime timeToStartFrom)
        {
            Logger.Debug(x => x.Message("Day to publish has already passed for this month"));

            // Every month has at least 28 days, so moving a day of 28 or less forward one month
            // keeps it valid. Example: reference 15 March, day 10 gives 10 April.
            if (dayToPublish <= 28)
            {
                var newTimeToStartFrom = new DateTime(timeToStartFrom.Year, timeToStartFrom.Month, dayToPublish, StartDate.Hour, StartDate.Minute, StartDate.Second);
                return newTimeToStartFrom.AddMonths(1);
            }

            Logger.Debug(x => x.Message("Day to publish is greater than 28. Need to ensure that the day of the following month exists"));

            // The first of the current month plus two months, minus one day, is the last day of
            // next month. Example: reference 31 January, day 30: 1 March minus a day is 28
            // February in a non-leap year, so the day is clamped to 28.
            var lastDateOfNextMonth = new DateTime(timeToStartFrom.Year, timeToStartFrom.Month, 1).AddMonths(2).AddDays(-1);
            var lastDayOfNextMonth = lastDateOfNextMonth.Day;
            if (lastDayOfNextMonth < dayToPublish)
            {
                Logger.Debug(x => x.Message("Last day of next month is less than the day to publish. Setting day to publish to {0}", lastDayOfNextMonth));

                dayToPublish = lastDayOfNextMonth;
            }

            return new DateTime(lastDateOfNextMonth.Year, lastDateOfNextMonth.Month, dayToPublish, StartDate.Hour, StartDate.Minute, StartDate.Second);
        }

        private static DateTime CalculateNextTimeToPublishWhenDayOfMonthIsGreaterThanToday(DateTime StartDate, int dayToPublish, DateTime timeToStartFrom)
        {
            // A day of 28 or less always exists in the current month and, being later than today,
            // needs no time check.
            if (dayToPublish <= 28)
            {
                return new DateTime(timeToStartFrom.Year, timeToStartFrom.Month, dayToPublish, StartDate.Hour, StartDate.Minute, StartDate.Second);
            }

            Logger.Debug(x => x.Message("Day of month to publish is greater than 28. Need to ensure that the day of the current month exists"));

            // Example: reference 10 February in a non-leap year, day 30: the last day is 28, so
            // publishing moves to 28 February.
            var lastDayOfCurrentMonth = new DateTime(timeToStartFrom.Year, timeToStartFrom.Month, 1).AddMonths(1).AddDays(-1).Day;
            if (lastDayOfCurrentMonth < dayToPublish)
            {
                Logger.Debug(x => x.Message("Last day of current month is less than the day to publish. Setting day to publish to {0}", lastDayOfCurrentMonth));

                var newTimeToStartFrom = new DateTime(timeToStartFrom.Year, timeToStartFrom.Month, lastDayOfCurrentMonth, StartDate.Hour, StartDate.Minute, StartDate.Second);

                // The clamped day can equal the reference day. Example: reference 28 February
                // 10:00 with publish time 09:00; the clamped time has passed, so the next month is
                // used with the original day, giving 30 March.
                if (timeToStartFrom > newTimeToStartFrom)
                {
                    Logger.Debug(x => x.Message("Revised the date to publish but the time has already passed. Report will have to be published next month"));

                    return CalculateNextTimeToPublishWhenDayToPublishHasAlreadyPassedForCurrentMonth(StartDate, dayToPublish, timeToStartFrom);
                }

                dayToPublish = lastDayOfCurrentMonth;
            }

            return new DateTime(timeToStartFrom.Year, timeToStartFrom.Month, dayToPublish, StartDate.Hour, StartDate.Minute, StartDate.Second);
        }

        private static DateTime CalculateNextTimeToPublishWhenDayOfMonthToPublishIsSameAsToday(DateTime StartDate, DateTime timeToStartFrom)
        {
            // Today's date at the start date's time of day; if that moment is already behind the
            // reference, the same day next month is used. AddMonths clamps to the month's last day
            // when that day does not exist.
            var dateToPublish = new DateTime(timeToStartFrom.Year, timeToStartFrom.Month, timeToStartFrom.Day, StartDate.Hour, StartDate.Minute, StartDate.Second);

            if (dateToPublish < timeToStartFrom)
            {
                Logger.Debug(x => x.Message("Report should be published on same day as today, but time has passed. Adding 1 month to date"));

                return dateToPublish.AddMonths(1);
            }

            Logger.Debug(x => x.Message("Report should be published today"));

            return dateToPublish;
        }
    }
}
