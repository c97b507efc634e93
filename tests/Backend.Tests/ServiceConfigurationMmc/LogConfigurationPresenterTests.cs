/*
 * Exercises the logging configuration page of a service's management console snap-in against a
 * private copy of a shipped log4net configuration file. One test puts the page in a stub node,
 * saves through the panel host presenter and records the dialogs it raises. The other changes
 * levels through the page's configuration manager, saves, and reads the file back with a fresh
 * manager. Each test first copies the file under a random name and deletes the copy in a finally
 * block, so the shipped file is never changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using Xunit;
using LoggingLevel = CYRETIX.Sequoia.Configuration.LoggingConfiguration.LoggingLevel;

namespace Backend.Tests.ServiceConfigurationMmc
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel with each other.
    /// </summary>
    [Collection("Windows Forms")]
    public class LogConfigurationPresenterTests
    {
        /// <summary>
        /// Minimal node: the panel host presenter only needs its list of hosted presenters, which
        /// the test fills before calling Save.
        /// </summary>
        private sealed class Node : IPanelHostNode
        {
            public List<IMmcHostedPresenter> HostedPresenters { get; } = new List<IMmcHostedPresenter>();
        }

        /// <summary>
        /// View stub that records every message box as "Caption: Text" in Shown instead of
        /// displaying it; the other members do nothing because the test only checks dialogs.
        /// </summary>
        private sealed class Host : IPanelHostView
        {
            public readonly List<string> Shown = new List<string>();
            public void Initialize(FormView view) { }
            public void HostControl(object view) { }
            public void ShowDialog(MessageBoxParameters messageBoxParameters) => Shown.Add(messageBoxParameters.Caption + ": " + messageBoxParameters.Text);
        }

        [Fact]
        public void Once_every_page_of_a_snap_in_has_saved_the_box_says_the_changes_were_saved()
        {
            // A GUID in the name gives each run its own copy in the temp folder, so repeated runs
            // never overwrite one another.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".CYRETIX.Sequoia.CrmService.log4net.cfg");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYRETIX.Sequoia.CrmService.log4net.cfg"), file);
            try
            {
                var node = new Node();
                node.HostedPresenters.Add(new LogConfigurationPresenter(file));
                var host = new Host();

                // The test expects this one Save to raise exactly one dialog, the success message,
                // with no error dialogs from the hosted page.
                new PanelHostViewPresenter(node, host).Save();

                Assert.Equal(new[] { "Save: Your changes have been saved." }, host.Shown);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void A_level_chosen_on_a_service_snap_ins_logging_page_is_written_to_the_logging_file_it_read()
        {
            // the CRM service's shipped logging configuration, as its snap-in finds it in the service's folder
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".CYRETIX.Sequoia.CrmService.log4net.cfg");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYRETIX.Sequoia.CrmService.log4net.cfg"), file);
            try
            {
                var page = new LogConfigurationPresenter(file);
                // The copy is expected to start at INFO, so the WARN written below is a real
                // change that the reread can detect.
                Assert.Equal(LoggingLevel.INFO, page.LoggingConfigurationManager.GlobalMinimumLoggingLevel);

                page.LoggingConfigurationManager.GlobalMinimumLoggingLevel = LoggingLevel.WARN;
                page.LoggingConfigurationManager.RollingLogFileAppender.MinLevel = LoggingLevel.DEBUG;
                page.Save();

                // A separate manager parses the saved file from disk, so the asserts check what
                // was written, not the page's in-memory state.
                var reread = new LoggingConfigurationManager(file);
                Assert.Equal(LoggingLevel.WARN, reread.GlobalMinimumLoggingLevel);
                Assert.Equal(LoggingLevel.DEBUG, reread.RollingLogFileAppender.MinLevel);
                // Checks that saving the changed levels left the event log appender in place.
                Assert.True(reread.EventLogAppender.Available);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
