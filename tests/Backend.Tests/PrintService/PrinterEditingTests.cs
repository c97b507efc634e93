using System.Linq;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Reporting.PrintService;
using Xunit;

namespace Backend.Tests.PrintService
{
    public class PrinterEditingTests
    {
        // The printer address is cleared twice while the user edits it: the error is recorded, the setter does not throw
        [Fact]
        public void ClearingThePrinterAddressTwiceRecordsTheError()
        {
            var printer = new BasePrinter();
            printer.Name = "";
            printer.Name = "";
            Assert.Equal(PrintEngineResources.PrinterAddressCannotBeNull, printer["Name"]);
        }


        // Saving a duplex printer that no longer maps "Invoice" writes the duplex flag and drops the old mapping
        [Fact]
        public void SavingAPrinterWritesDuplexAndDropsMappingsNoLongerListed()
        {
            var element = new PrinterSettingConfigurationElement { Address = "hall-laser" };
            element.Mappings.Add(new ReportToRoleMappingElement { ReportName = "Invoice", Role = "clerk", Badge = "" });
            var printer = new Printer { Name = "hall-laser", NumberOfCopies = 1, PrintDuplex = true };
            printer.ReportToRoleMappings.Add(new ReportToRoleMapping("Manifest", "clerk"));

            printer.UpdateElement(element);

            Assert.True(element.PrintDuplex);
            Assert.Equal(new[] { "Manifest" }, element.Mappings.Cast<ReportToRoleMappingElement>().Select(x => x.ReportName));
        }
    }
}
