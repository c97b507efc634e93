/*
 * Exposes the current local time, today's date and the DateTime limits through IDateTimeWrapper,
 * reading DateTime afresh on every property access.
 */
using System;

namespace CYRETIX.Common.DateTimeWrapper
{
    public class WrappedDateTime : IDateTimeWrapper
    {
        public DateTime Now { get { return DateTime.Now; } }
        public DateTime Today { get { return DateTime.Today; } }
        public DateTime MinValue { get { return DateTime.MinValue; } }
        public DateTime MaxValue { get { return DateTime.MaxValue; } }
    }
}
