/*
 * Exposes the current time, today's date and the DateTime bounds.
 */
using System;

namespace CYRETIX.Common.DateTimeWrapper
{
    public interface IDateTimeWrapper
    {
        DateTime Now { get; }
        DateTime Today { get; }

        DateTime MinValue { get; }
        DateTime MaxValue { get; }
    }

}
