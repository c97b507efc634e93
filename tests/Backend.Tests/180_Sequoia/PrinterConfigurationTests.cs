/*
 * Checks that the print-service configuration presenter works on the printers.config path it is
 * handed and writes the printers back to that same file. Each test builds a temporary folder
 * holding a printers.config and a reports.unity.config, runs ManageConfiguration and then
 * SaveChanges on those paths, and reopens the file from disk to compare what was saved. The folder
 * is deleted afterwards even when an assertion fails. The first test checks a full load and save
 * round trip of several printers and their mappings. The second starts from an empty file and
 * checks that a default printer set through the presenter is what gets saved.
 */
using System.Configuration;
using System.IO;
using System.Linq;
using CYRETIX.Sequoia.Common.Configuration.PrintService;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
using Xunit;

namespace Backend.Tests.Sequoia180
{
    [Collection("Windows Forms")] // the presenter's view; it opens the printers.config beside the test assembly, as PrinterSettingsFactoryTests does
    public class PrinterConfigurationTests
    {
        /// <summary>
        /// Template for a printer with exactly one mapping: {0} is used both as the printer name
        /// and as the mapping name, {1} is the address, {2} the copies, {3} the report, {4} the
        /// role and {5} the badge. For example, Mapping filled with "b", "PrnBadge", 5, "default",
        /// "", "B1" gives printer b at PrnBadge with 5 copies and one default-report mapping that
        /// has an empty role and badge B1.
        /// </summary>
        private const string Mapping = "<printer name=\"{0}\" address=\"{1}\" copies=\"{2}\"><mappings>" +
            "<reportToRoleMapping mappingName=\"{0}\" reportName=\"{3}\" role=\"{4}\" badge=\"{5}\" /></mappings></printer>";

        // a new folder holding a printers.config with the given printers and a reports.unity.config naming the Invoice report
        private static string NewConfigFolder(string printers)
        {
            // A random folder name keeps tests from sharing files; the caller removes the folder
            // recursively in its finally block.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // The configSections entry ties printerSettings to the section class by its
            // assembly-qualified name, which is what lets Saved read the file back as a
            // PrinterSettingConfigurationSection. The printers text is inserted as raw XML.
            File.WriteAllText(Path.Combine(dir, "printers.config"),
                "<configuration><configSections><section name=\"printerSettings\" type=\"" +
                typeof(PrinterSettingConfigurationSection).AssemblyQualifiedName + "\" /></configSections><printerSettings>" +
                printers + "</printerSettings></configuration>");
            // Registers a single report, Invoice, in ReportContainer, so Invoice is a report name
            // the presenter can find.
            File.WriteAllText(Path.Combine(dir, "reports.unity.config"), "<configuration><unity><containers><container name=\"ReportContainer\">" +
                "<register name=\"Invoice\" /></container></containers></unity></configuration>");
            return dir;
        }

        /// <summary>
        /// Opens the file freshly from disk, so the assertions see what SaveChanges wrote and not
        /// the presenter's objects in memory.
        /// </summary>
        private static PrinterSettingConfigurationSection Saved(string printersConfig)
            => (PrinterSettingConfigurationSection)ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = printersConfig }, ConfigurationUserLevel.None)
                .GetSection("printerSettings");

        [Fact]
        public void ManageConfigurationReadsPrintersConfigAndSavesEveryPrinterBack()
        {
            // the presenter edits the printers.config it is given (the print service's own copy is another test's)
            var dir = NewConfigFolder(
                "<printer name=\"SequoiaDefaultPrinter\" address=\"PrnDefault\" copies=\"1\"><mappings>" +
                "<reportToRoleMapping mappingName=\"BadgeDefaultPrinter\" reportName=\"default\" role=\"\" badge=\"$asmdefault$\" />" +
                "<reportToRoleMapping mappingName=\"RoleDefaultPrinter\" reportName=\"default\" role=\"$asmdefault$\" badge=\"\" /></mappings></printer>" +
                string.Format(Mapping, "r", "PrnReport", 2, "Invoice", "", "$asmdefault$") +
                string.Format(Mapping, "c", "PrnRole", 3, "default", "Clerk", "") +
                string.Format(Mapping, "ci", "PrnRoleReport", 4, "Invoice", "Clerk", "") +
                string.Format(Mapping, "b", "PrnBadge", 5, "default", "", "B1"));
            var printersConfig = Path.Combine(dir, "printers.config");
            var reportsConfig = Path.Combine(dir, "reports.unity.config");
            try
            {
                var presenter = new PrintServiceConfigurationPresenter();

                // ManageConfiguration must return a non-null result for these paths before
                // SaveChanges, and SaveChanges reports success by returning true.
                Assert.NotNull(presenter.ManageConfiguration(printersConfig, reportsConfig));
                Assert.True(presenter.SaveChanges());

                // Each mapping is flattened to Address/Copies/ReportName/Role/Badge and the list
                // is sorted. An empty role or badge leaves two slashes side by side: for example,
                // "PrnBadge/5/default//B1". Printer names are not part of the string.
                var printers = Saved(printersConfig).PrinterSettings.Cast<PrinterSettingConfigurationElement>()
                    .SelectMany(p => p.Mappings.Cast<ReportToRoleMappingElement>()
                        .Select(m => string.Join("/", p.Address, p.Copies, m.ReportName, m.Role, m.Badge)))
                    .OrderBy(x => x).ToArray();
                // Six entries are expected: the two mappings of the default printer plus one for
                // each of the four printers built from Mapping. A mapping that is dropped or
                // duplicated changes the count.
                Assert.Equal(new[]
                {
                    "PrnBadge/5/default//B1",
                    "PrnDefault/1/default/$asmdefault$/",
                    "PrnDefault/1/default//$asmdefault$",
                    "PrnReport/2/Invoice//$asmdefault$",
                    "PrnRole/3/default/Clerk/",
                    "PrnRoleReport/4/Invoice/Clerk/",
                }, printers);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ADefaultPrinterChosenInThePresenterIsSavedToThePrintersConfigItWasGiven()
        {
            // a printers.config outside the folder of the configuration assembly, with no printer yet
            var dir = NewConfigFolder("");
            // NewConfigFolder("") leaves the printerSettings element with no printers in it.
            var printersConfig = Path.Combine(dir, "printers.config");
            var reportsConfig = Path.Combine(dir, "reports.unity.config");
            try
            {
                var presenter = new PrintServiceConfigurationPresenter();
                Assert.NotNull(presenter.ManageConfiguration(printersConfig, reportsConfig));

                // Address PrnNew with 2 copies is what the asserts below expect to find in the
                // saved file.
                presenter.UpdateDefaultPresenter("PrnNew", 2);
                Assert.True(presenter.SaveChanges());

                // Exactly one printer is expected, because the file started with none.
                var printer = Assert.Single(Saved(printersConfig).PrinterSettings.Cast<PrinterSettingConfigurationElement>());
                Assert.Equal("PrnNew", printer.Address);
                Assert.Equal((short)2, printer.Copies);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
