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
        private const string Mapping = "<printer name=\"{0}\" address=\"{1}\" copies=\"{2}\"><mappings>" +
            "<reportToRoleMapping mappingName=\"{0}\" reportName=\"{3}\" role=\"{4}\" badge=\"{5}\" /></mappings></printer>";

        [Fact]
        public void ManageConfigurationReadsPrintersConfigAndSavesEveryPrinterBack()
        {
            // the presenter edits the printers.config it is given (the print service's own copy is another test's)
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var printersConfig = Path.Combine(dir, "printers.config");
            var reportsConfig = Path.Combine(dir, "reports.unity.config");
            File.WriteAllText(printersConfig,
                "<configuration><configSections><section name=\"printerSettings\" type=\"" +
                typeof(PrinterSettingConfigurationSection).AssemblyQualifiedName + "\" /></configSections><printerSettings>" +
                "<printer name=\"SequoiaDefaultPrinter\" address=\"PrnDefault\" copies=\"1\"><mappings>" +
                "<reportToRoleMapping mappingName=\"BadgeDefaultPrinter\" reportName=\"default\" role=\"\" badge=\"$asmdefault$\" />" +
                "<reportToRoleMapping mappingName=\"RoleDefaultPrinter\" reportName=\"default\" role=\"$asmdefault$\" badge=\"\" /></mappings></printer>" +
                string.Format(Mapping, "r", "PrnReport", 2, "Invoice", "", "$asmdefault$") +
                string.Format(Mapping, "c", "PrnRole", 3, "default", "Clerk", "") +
                string.Format(Mapping, "ci", "PrnRoleReport", 4, "Invoice", "Clerk", "") +
                string.Format(Mapping, "b", "PrnBadge", 5, "default", "", "B1") +
                "</printerSettings></configuration>");
            File.WriteAllText(reportsConfig, "<configuration><unity><containers><container name=\"ReportContainer\">" +
                "<register name=\"Invoice\" /></container></containers></unity></configuration>");
            try
            {
                var presenter = new PrintServiceConfigurationPresenter();

                Assert.NotNull(presenter.ManageConfiguration(printersConfig, reportsConfig));
                Assert.True(presenter.SaveChanges());

                var saved = (PrinterSettingConfigurationSection)ConfigurationManager.OpenMappedExeConfiguration(
                    new ExeConfigurationFileMap { ExeConfigFilename = printersConfig }, ConfigurationUserLevel.None)
                    .GetSection("printerSettings");
                var printers = saved.PrinterSettings.Cast<PrinterSettingConfigurationElement>()
                    .SelectMany(p => p.Mappings.Cast<ReportToRoleMappingElement>()
                        .Select(m => string.Join("/", p.Address, p.Copies, m.ReportName, m.Role, m.Badge)))
                    .OrderBy(x => x).ToArray();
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
    }
}
