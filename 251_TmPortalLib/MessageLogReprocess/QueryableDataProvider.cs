/*
 * Builds LINQ to SQL queries over the MessageLogs table of the supplied MessageLogDataContext.
 * Each query is sorted by CreatedOn ascending and returned as an untyped IQueryable. Nothing runs
 * until a caller enumerates a result. The day and last-hours filters take their clock from
 * DateTimeOverride, which yields the current local time unless a fixed value has been set.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
    public class QueryableDataProvider:IQueryableDataProvider
    {
        private readonly MessageLogDataContext m_MessageLogDataContext;

        /// <summary>
        /// Null means "use the current time"; once the property is set it keeps that value, because
        /// the setter cannot assign null.
        /// </summary>
        private DateTime? m_OverrideDateTime;

        public QueryableDataProvider(MessageLogDataContext messageLogDataContext)
        {
            m_MessageLogDataContext = messageLogDataContext;
        }

        public DateTime DateTimeOverride
        {
            // Without an override, each read calls DateTime.Now afresh, so successive reads can
            // return different times.
            get
            {
                if (!m_OverrideDateTime.HasValue)
                {
                    return DateTime.Now;
                }

                return m_OverrideDateTime.Value;
            }
            set{m_OverrideDateTime = value;}
        }

        public IQueryable All()
        {
            return from messageLogs 
                   in m_MessageLogDataContext.MessageLogs
                   orderby messageLogs.CreatedOn 
                   select messageLogs;
        }

        public IQueryable Today()
        {
            // Compares day of year and year rather than whole dates. If the clock is on day 74, a
            // row created on day 74 of the same year matches, while day 74 of the previous year
            // does not.
            return from messageLogs 
                   in m_MessageLogDataContext.MessageLogs
                    where messageLogs.CreatedOn.DayOfYear == DateTimeOverride.DayOfYear
                    && messageLogs.CreatedOn.Year == DateTimeOverride.Year
                    orderby messageLogs.CreatedOn 
                   select messageLogs;
        }

        public IQueryable LastHours()
        {
            // Keeps rows strictly newer than eight hours before the clock. With the clock at
            // 18:00, a row at exactly 10:00 is excluded and one at 10:01 is kept.
            return from messageLogs
                        in m_MessageLogDataContext.MessageLogs
                   where messageLogs.CreatedOn > DateTimeOverride.AddHours(-8)
                   orderby messageLogs.CreatedOn
                   select messageLogs;
        }

        public IQueryable Sent()
        {
            // Matches Direction exactly against "Out"; whether letter case matters depends on the
            // database collation.
            return from messageLogs
                       in m_MessageLogDataContext.MessageLogs
                   where messageLogs.Direction == "Out"
                   orderby messageLogs.CreatedOn
                   select messageLogs;
        }

        public IQueryable Received()
        {
            return from messageLogs
                      in m_MessageLogDataContext.MessageLogs
                   where messageLogs.Direction == "In"
                   orderby messageLogs.CreatedOn
                   select messageLogs;
        }
    }
}
