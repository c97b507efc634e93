using System;
using System.IO;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Reporting;
using CYRETIX.Sequoia.Controls.Wpf.RtfToHtml;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations;
using Xunit;

namespace Backend.Tests.ScheduledReports
{
    // The scheduled report service: when the next weekly report is due, which stamped report files the clean-up deletes,
    // and the HTML signature that the report e-mails carry.
    public class ScheduledReportTests
    {
        [Fact]
        public void WeeklyReportIsDueOnItsNextDayAtTheStartTime()
        {
            var now = DateTime.Now;
            var day = now.AddDays(2).DayOfWeek;
            var report = new ScheduledReport
            {
                Id = Guid.NewGuid(),
                StartDate = now.Date.AddDays(-14).AddHours(9),
                Frequency = ReportFrequencyEnum.Weekly | (ReportFrequencyEnum)Enum.Parse(typeof(ReportFrequencyEnum), day.ToString())
            };

            var timespan = new ScheduledReportDateTimeCalculator().GetTimespanForNextReport(report);

            var due = now + timespan;
            Assert.Equal(now.Date.AddDays(2).AddHours(9), due, TimeSpan.FromSeconds(5));
        }

        [Fact]
        public void CleanupDeletesReportsStampedBeforeTheThresholdAndKeepsNewerOnes()
        {
            var folder = Path.Combine(Path.GetTempPath(), "ScheduledReportTests-" + Guid.NewGuid().ToString("N"));
            var old = Path.Combine(folder, DateTime.Now.AddDays(-10).ToEpochString() + " - old.csv");
            var recent = Path.Combine(folder, DateTime.Now.AddDays(-1).ToEpochString() + " - recent.csv");
            Directory.CreateDirectory(Path.Combine(folder, "DeclarationSearchReport"));
            var oldBelow = Path.Combine(folder, "DeclarationSearchReport", DateTime.Now.AddDays(-8).ToEpochString() + " - below.zip");
            foreach (var file in new[] { old, recent, oldBelow })
            {
                File.WriteAllText(file, "a,b");
            }

            try
            {
                new FileCleanupUtility(new FileSystemFactory()).DeleteOldFiles(folder, 7);

                Assert.False(File.Exists(old));
                Assert.False(File.Exists(oldBelow));
                Assert.True(File.Exists(recent));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RtfSignatureBecomesHtmlParagraphsWithoutTheDocumentHead()
        {
            const string rtf = @"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss Arial;}}{\colortbl ;\red0\green0\blue255;}" +
                               @"{\*\generator Riched20;}\viewkind4\uc1\pard\f0\fs20 Kind regards,\par" + "\r\n" +
                               @"{\b Jane} Smith\line Sales \'96 Imports \u8364? <UK>\par" + "\r\n" + @"\{ref\}}";

            var html = new MarkupConverter().ConvertRtfToHtml(rtf);

            Assert.Equal("<html><body><p>Kind regards,</p><p><b>Jane</b> Smith<br />Sales \u2013 Imports \u20AC &lt;UK&gt;</p><p>{ref}</p></body></html>", html);
        }
    }
}
