/*
 * Bit flags for report schedules, so days combine; for example, Monday | Friday = 1 + 16 = 17.
 */
using System;
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    [Flags]
    public enum ReportFrequencyEnum
    {
        NotSet = 0,
        Monday = 1 << 0,
        Tuesday = 1 << 1,
        Wednesday = 1 << 2,
        Thursday = 1 << 3,
        Friday = 1 << 4,
        Saturday = 1 << 5,
        Sunday = 1 << 6,
        /// <summary>
        /// Weekly (128) and Monthly (256) sit above the seven day bits (1 to 64), so they can be
        /// tested apart from the days.
        /// </summary>
        Weekly = 1 << 7,
        Monthly = 1 << 8
    }
}
