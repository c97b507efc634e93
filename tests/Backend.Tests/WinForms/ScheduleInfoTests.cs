using System;
using CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Domain;
using DevExpress.XtraScheduler;
using Xunit;

namespace Backend.Tests.WinForms
{
  [Collection("Windows Forms")]
  public class ScheduleInfoTests
  {
    static ScheduleInfo Monthly(int dayNumber, string occursAt)
    {
      return new ScheduleInfo
      {
        OccurenceType = "M",
        OccursAtTime = occursAt,
        RecurrenceInfo = new RecurrenceInfo { Start = new DateTime(1, 1, 1), End = DateTime.MaxValue, Type = RecurrenceType.Monthly, Range = RecurrenceRange.NoEndDate, Periodicity = 1, DayNumber = dayNumber, Month = 1 }
      };
    }

    [Fact]
    public void NextOccurrenceIsTheNextMonthlyDayAtTheConfiguredTime()
    {
      var now = DateTime.Now;
      var info = Monthly(5, "02:30");

      var expected = new DateTime(now.Year, now.Month, 5);
      if (expected <= now) expected = expected.AddMonths(1);
      Assert.Equal(expected.AddHours(2).AddMinutes(30), info.NextOccurrenceDateTime);
    }

    [Fact]
    public void SerializedScheduleDeserializesWithItsRecurrence()
    {
      var copy = ScheduleInfo.Deserialize(Monthly(12, "03:15").Serialize());

      Assert.Equal("03:15", copy.OccursAtTime);
      Assert.Equal(RecurrenceType.Monthly, copy.RecurrenceInfo.Type);
      Assert.Equal(12, copy.RecurrenceInfo.DayNumber);
      Assert.Throws<ArgumentNullException>(() => ScheduleInfo.Deserialize(""));
    }
  }
}
