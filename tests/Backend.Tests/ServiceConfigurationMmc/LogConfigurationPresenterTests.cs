using System;
using System.IO;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using Xunit;
using LoggingLevel = CYRETIX.Sequoia.Configuration.LoggingConfiguration.LoggingLevel;

namespace Backend.Tests.ServiceConfigurationMmc
{
    [Collection("Windows Forms")]
    public class LogConfigurationPresenterTests
    {
        [Fact]
        public void A_level_chosen_on_a_service_snap_ins_logging_page_is_written_to_the_logging_file_it_read()
        {
            // the CRM service's shipped logging configuration, as its snap-in finds it in the service's folder
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".CYRETIX.Sequoia.CrmService.log4net.cfg");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYRETIX.Sequoia.CrmService.log4net.cfg"), file);
            try
            {
                var page = new LogConfigurationPresenter(file);
                Assert.Equal(LoggingLevel.INFO, page.LoggingConfigurationManager.GlobalMinimumLoggingLevel);

                page.LoggingConfigurationManager.GlobalMinimumLoggingLevel = LoggingLevel.WARN;
                page.LoggingConfigurationManager.RollingLogFileAppender.MinLevel = LoggingLevel.DEBUG;
                page.Save();

                var reread = new LoggingConfigurationManager(file);
                Assert.Equal(LoggingLevel.WARN, reread.GlobalMinimumLoggingLevel);
                Assert.Equal(LoggingLevel.DEBUG, reread.RollingLogFileAppender.MinLevel);
                Assert.True(reread.EventLogAppender.Available);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
