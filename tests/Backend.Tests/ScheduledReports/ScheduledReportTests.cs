/*
 * Each test builds its own inputs: a weekly schedule whose day is two days ahead, report files in
 * a new temp folder named by epoch stamps, and a search report generator. The generator is given
 * objects from AnsweringProxy that return fixed values for named methods, and the signature test
 * uses an RTF string. The tests that write files create their own folders under the temp path and
 * delete them in finally blocks, so a failing assertion leaves nothing behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Reporting;
using CYRETIX.Sequoia.Controls.Wpf.RtfToHtml;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Xunit;

namespace Backend.Tests.ScheduledReports
{
    // The scheduled report service: when the next weekly report is due, which stamped report files the clean-up deletes,
    // the columns of a declaration search report, and the HTML signature that the report e-mails carry.
    public class ScheduledReportTests
    {
        [Fact]
        public void WeeklyReportIsDueOnItsNextDayAtTheStartTime()
        {
            var now = DateTime.Now;
            // The day two days ahead becomes the schedule's single weekday.
            var day = now.AddDays(2).DayOfWeek;
            // StartDate lies two weeks back at 09:00; the test expects the due time to take its
            // hour from StartDate and its day from Frequency.
            var report = new ScheduledReport
            {
                Id = Guid.NewGuid(),
                StartDate = now.Date.AddDays(-14).AddHours(9),
                Frequency = ReportFrequencyEnum.Weekly | (ReportFrequencyEnum)Enum.Parse(typeof(ReportFrequencyEnum), day.ToString())
            };

            var timespan = new ScheduledReportDateTimeCalculator().GetTimespanForNextReport(report);

            var due = now + timespan;
            // The calculator is given no time and reads the clock itself, so its "now" differs
            // slightly from the test's; five seconds of tolerance covers that. For example, on a
            // Monday the report is due Wednesday at 09:00.
            Assert.Equal(now.Date.AddDays(2).AddHours(9), due, TimeSpan.FromSeconds(5));
        }

        [Fact]
        public void CleanupDeletesReportsStampedBeforeTheThresholdAndKeepsNewerOnes()
        {
            var folder = Path.Combine(Path.GetTempPath(), "ScheduledReportTests-" + Guid.NewGuid().ToString("N"));
            // Each file name starts with the epoch stamp of a past date, followed by " - ". All
            // the files are written now, so only that stamp can tell old files from new ones.
            var old = Path.Combine(folder, DateTime.Now.AddDays(-10).ToEpochString() + " - old.csv");
            var recent = Path.Combine(folder, DateTime.Now.AddDays(-1).ToEpochString() + " - recent.csv");
            Directory.CreateDirectory(Path.Combine(folder, "DeclarationSearchReport"));
            // A file in a subfolder checks that the clean-up also reaches files below the top
            // folder.
            var oldBelow = Path.Combine(folder, "DeclarationSearchReport", DateTime.Now.AddDays(-8).ToEpochString() + " - below.zip");
            foreach (var file in new[] { old, recent, oldBelow })
            {
                File.WriteAllText(file, "a,b");
            }

            try
            {
                // With a threshold of 7 days, the stamps 10 and 8 days old are deleted and the one
                // 1 day old is kept.
                new FileCleanupUtility(new FileSystemFactory()).DeleteOldFiles(folder, 7);

                Assert.False(File.Exists(old));
                Assert.False(File.Exists(oldBelow));
                Assert.True(File.Exists(recent));
            }
            finally
            {
                // The recursive delete removes the folder together with whatever files the
                // clean-up kept.
                Directory.Delete(folder, true);
            }
        }

        // A declaration search report's Representative Name column holds each declaration's representative
        [Fact]
        public void TheRepresentativeNameColumnHoldsTheRepresentativeName()
        {
            var page = new FindCdsDeclarationsPage { IsLastPage = true };
            page.Results.Add(new CdsDeclarationSearch { ConsignorName = "Consignor Ltd", RepresentativeName = "Agent Ltd" });
            // The client factory hands out the CDS client, whose FindDeclarations returns this one
            // page, already marked as the last.
            var cds = AnsweringProxy.For<ICdsDeclarationServiceClient>(new Dictionary<string, object> { { "FindDeclarations", page } });
            var clients = AnsweringProxy.For<IServiceClientFactory>(new Dictionary<string, object> { { "GetServiceClient", cds } });
            // The entities provider answers CreateSequoiaEntity with an ICredential object from
            // AnsweringProxy.
            var entities = AnsweringProxy.For<IDomainEntitiesProvider>(new Dictionary<string, object> { { "CreateSequoiaEntity", AnsweringProxy.For<ICredential>() } });
            // Only the Representative Name column is selected, so the consignor name set above
            // must not appear in the file.
            var report = new ScheduledReport
            {
                UserId = Guid.NewGuid(), Filename = "representatives",
                SelectedColumns = new List<IScheduledReportColumn> { new ScheduledReportColumn { Name = "Representative Name", Order = 1 } }
            };
            // OneFolder gives the folder the generated file goes into; the finally block deletes
            // it with its contents.
            var files = new OneFolder();
            try
            {
                var file = new ScheduledDeclarationSearchReportGenerator(clients, entities, files).GenerateReport(report, AnsweringProxy.For<ISequoiaQuery>());

                // The file holds a quoted header row and one quoted value row, and nothing else.
                Assert.Equal(new[] { "\"Representative Name\"", "\"Agent Ltd\"" }, File.ReadAllLines(file.FullName));
            }
            finally
            {
                Directory.Delete(files.Folder, true);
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
