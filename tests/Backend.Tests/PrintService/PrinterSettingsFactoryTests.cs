/*
 * Checks that the print service's settings factory picks a printer from the printers.config beside
 * its own assembly. A report goes to the printer whose mapping names both its report and the
 * caller's role; any other report goes to the printer mapped for "default" and "$asmdefault$". The
 * test writes the file, asks the factory for two reports, and deletes the file whatever the
 * outcome.
 */
using System;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Reporting.PrintService;
using CYRETIX.Sequoia.Reporting.PrintService.Configuration;
using Xunit;

namespace Backend.Tests.PrintService
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so the presenter test never sees
    /// this file half-written or deleted mid-run.
    /// </summary>
    [Collection("Windows Forms")] // the printers.config beside the test assembly is PrinterConfigurationTests' presenter's too
    public class PrinterSettingsFactoryTests
    {
        [Fact]
        public void ReportGoesToThePrinterMappedToItsReportAndRoleElseToTheDefaultRolePrinter()
        {
            // printers.config beside the print service: one printer for invoices of clerks, one for everything else; a printer is known by its address
            var path = Path.Combine(Path.GetDirectoryName(typeof(PrinterSettingsFactory).Assembly.Location), "printers.config");
            // The configSections entry names the type that reads printerSettings; without it the
            // section cannot be loaded from the file.
            File.WriteAllText(path,
                "<configuration><configSections><section name=\"printerSettings\" type=\"CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration.PrinterSettingConfigurationSection, CYRETIX.Sequoia.Common.Configuration\" /></configSections>" +
                "<printerSettings>" +
                "<printer name=\"Accounts\" address=\"accounts-laser\"><mappings><reportToRoleMapping mappingName=\"m1\" reportName=\"Invoice\" role=\"clerk\" badge=\"\" /></mappings></printer>" +
                "<printer name=\"Hall\" address=\"hall-laser\"><mappings><reportToRoleMapping mappingName=\"m2\" reportName=\"default\" role=\"$asmdefault$\" badge=\"\" /></mappings></printer>" +
                "</printerSettings></configuration>");
            try
            {
                // Built only after the file exists, so the factory reads the two printers written
                // above.
                var factory = new PrinterSettingsFactory();

                // The report name and role differ in case from the mapping ("Invoice", "clerk"),
                // so the expected printer means the lookup ignores case.
                var invoice = factory.GetPrinterSettings(new ReportPrinter { ReferenceData = new ReportData { ReportName = "INVOICE", UserRole = "Clerk" } });
                // No mapping names "Manifest", so this request can only be met by the default-role
                // printer.
                var manifest = factory.GetPrinterSettings(new ReportPrinter { ReferenceData = new ReportData { ReportName = "Manifest", UserRole = "clerk" } });

                // Name holds the printer's address ("accounts-laser"), not its name attribute
                // ("Accounts").
                Assert.Equal("accounts-laser", invoice.Name);
                Assert.Equal("hall-laser", manifest.Name);
            }
            finally
            {
                // Deleted in finally so a failing assertion leaves no printers.config behind for
                // the other test in the collection.
                File.Delete(path);
            }
        }
    }
}
