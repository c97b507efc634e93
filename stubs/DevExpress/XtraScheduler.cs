// Stand-in for DevExpress.XtraScheduler (DevExpress scheduler): the recurrence pattern and the calculator of its next occurrence.
using System;

namespace DevExpress.XtraScheduler {
  public enum RecurrenceType { Daily, Weekly, Monthly, Yearly, Minutely, Hourly }
  public enum RecurrenceRange { NoEndDate, OccurrenceCount, EndByDate }
  public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }
  public enum WeekOfMonth { None = 0, First = 1, Second = 2, Third = 3, Fourth = 4, Last = 5 }

  [Flags]
  public enum WeekDays {
    Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64,
    WeekendDays = Sunday | Saturday, WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday, EveryDay = WeekendDays | WorkDays
  }

  [Serializable]
  public class RecurrenceInfo {
    public RecurrenceInfo() { Start = DateTime.Today; End = DateTime.MaxValue; Periodicity = 1; DayNumber = 1; Month = 1; OccurrenceCount = 1; WeekDays = WeekDays.Monday; }
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public bool AllDay { get; set; }
    public RecurrenceType Type { get; set; }
    public RecurrenceRange Range { get; set; }
    public int Periodicity { get; set; }
    public WeekDays WeekDays { get; set; }
    public int DayNumber { get; set; }
    public WeekOfMonth WeekOfMonth { get; set; }
    public int Month { get; set; }
    public int OccurrenceCount { get; set; }
  }

  public class Appointment {
    public Appointment(AppointmentType type) { Type = type; }
    public AppointmentType Type { get; private set; }
  }

  /// <summary>Finds the occurrences of a recurrence pattern: each at the pattern start's time of day, on the days the pattern names.</summary>
  public class OccurrenceCalculator {
    readonly RecurrenceInfo info;
    OccurrenceCalculator(RecurrenceInfo info) { this.info = info; }

    public static OccurrenceCalculator CreateInstance(RecurrenceInfo info) {
      if (info == null) throw new ArgumentNullException("info");
      return new OccurrenceCalculator(info);
    }

    /// <summary>First occurrence starting after <paramref name="date"/>; DateTime.MaxValue when the range has ended.</summary>
    public DateTime FindNextOccurrenceTimeAfter(DateTime date, Appointment pattern) {
      if (info.Range != RecurrenceRange.OccurrenceCount) {
        var next = NextAfter(date);
        return info.Range == RecurrenceRange.EndByDate && next > info.End ? DateTime.MaxValue : next;
      }
      var occurrence = info.Start.AddTicks(-1);
      for (int i = 0; i < info.OccurrenceCount; i++) {
        occurrence = NextAfter(occurrence);
        if (occurrence == DateTime.MaxValue) break;
        if (occurrence > date) return occurrence;
      }
      return DateTime.MaxValue;
    }

    DateTime NextAfter(DateTime date) {
      var start = info.Start;
      var period = Math.Max(1, info.Periodicity);
      if (date < start) date = start.AddTicks(-1);
      switch (info.Type) {
        case RecurrenceType.Minutely:
        case RecurrenceType.Hourly: {
          var step = info.Type == RecurrenceType.Hourly ? TimeSpan.FromHours(period) : TimeSpan.FromMinutes(period);
          return start.AddTicks(((date - start).Ticks / step.Ticks + 1) * step.Ticks);
        }
        case RecurrenceType.Daily: {
          if (info.WeekDays == WeekDays.WorkDays) return NextWeekly(date, 1, WeekDays.WorkDays);
          var day = date.Date < start.Date ? 0 : (int)(date.Date - start.Date).TotalDays / period * period;
          for (; ; day += period) {
            var candidate = start.AddDays(day);
            if (candidate > date) return candidate;
          }
        }
        case RecurrenceType.Weekly:
          return NextWeekly(date, period, info.WeekDays);
        case RecurrenceType.Monthly:
        case RecurrenceType.Yearly: {
          int step = info.Type == RecurrenceType.Yearly ? 12 * period : period;
          int startIndex = start.Year * 12 + start.Month - 1;
          int index = Math.Max(startIndex, date.Year * 12 + date.Month - 1);
          index -= (index - startIndex) % step;
          for (; index / 12 <= 9999; index += step) {
            int year = index / 12, month = index % 12 + 1;
            if (info.Type == RecurrenceType.Yearly) month = info.Month;
            var candidate = DayInMonth(year, month).Add(start.TimeOfDay);
            if (candidate > date && candidate >= start) return candidate;
          }
          return DateTime.MaxValue;
        }
      }
      throw new NotSupportedException(info.Type.ToString());
    }

    DateTime NextWeekly(DateTime date, int period, WeekDays days) {
      if (days == 0) return DateTime.MaxValue;
      var firstWeek = WeekStart(info.Start);
      var day = date.Date < info.Start.Date ? info.Start.Date : date.Date;
      for (int i = 0; i < 7 * (period + 1) + 7; i++, day = day.AddDays(1)) {
        int week = (int)((day - firstWeek).TotalDays / 7);
        if (week % period != 0 || !Has(days, day.DayOfWeek)) continue;
        var candidate = day.Add(info.Start.TimeOfDay);
        if (candidate > date && candidate >= info.Start) return candidate;
      }
      return DateTime.MaxValue;
    }

    static DateTime WeekStart(DateTime d) { return d.Date.AddDays(-(int)d.DayOfWeek); }

    static bool Has(WeekDays days, DayOfWeek day) { return (days & (WeekDays)(1 << (int)day)) != 0; }

    DateTime DayInMonth(int year, int month) {
      int length = DateTime.DaysInMonth(year, month);
      if (info.WeekOfMonth == WeekOfMonth.None)
        return new DateTime(year, month, Math.Min(Math.Max(1, info.DayNumber), length));
      var matches = new System.Collections.Generic.List<DateTime>();
      for (int d = 1; d <= length; d++) {
        var day = new DateTime(year, month, d);
        if (Has(info.WeekDays, day.DayOfWeek)) matches.Add(day);
      }
      if (matches.Count == 0) return new DateTime(year, month, length);
      return info.WeekOfMonth == WeekOfMonth.Last ? matches[matches.Count - 1] : matches[Math.Min((int)info.WeekOfMonth, matches.Count) - 1];
    }
  }
}
