using System.Collections.Generic;
using System.Drawing.Printing;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    /// <summary>
    /// this interface represents a printer object managed by the PrintService's PrinterManager.
    ///
    /// NOTE that this interface does not expose a way to produce a deep copy (clone) of this printer.  This is because
    /// any implementor of this interface must perform a shallow copy.  This process is described below.
    /// 
    /// Objects using this interface should generally perform a deep copy whenever GetPrinter() is used to retrieve a printer object.  This 
    /// would involve (at least) the following steps:
    /// 
    /// 1. obtain an IPrinter via GetPrinter()
    /// 2. create a shallow copy from this printer
    /// 3. assign the local variable to the new printer object
    /// 4. continue to use this IPrinter in future as the locally stored copy
    /// 
    /// Accessing references stored on a shallow copy of an object may have unforeseen consequences in relation to
    /// asynchronous access to PrinterManager by the consuming process.  These same problems are solved by following 
    /// the deep copy process above.
    /// 
    /// Equally important in before storing as the local variable is that the printer object is checked for null using 
    /// IsValid().
    /// </summary>
    public interface IPrinter
    {
        IPrinter Clone();
        bool IsEditable { get; }
        string Name { get; set; }
        string Status { get; }
        string LastPrintJob { get; }
        short NumberOfCopies { get; set; }
        bool PrintDuplex { get; set; }

        string ConfiguredReportToRoleMappings { get; }
        List<IReportToRoleMapping> ReportToRoleMappings { get; set; }

        /// <summary>
        /// create a PrinterSettings object for this printer
        /// </summary>
        /// <returns>Configured PrinterSettings</returns>
        PrinterSettings GeneratePrinterSettings();

        /// <summary>
        /// return a configuration section representation of this printer instance, suitable for inclusion in configuration/persistence
        /// </summary>
        /// <returns>Configuration Section</returns>
        PrinterSettingConfigurationElement GetNewElement();

        /// <summary>
        /// determines whether this printer instance is valid
        /// </summary>
        /// <returns>true:  printer is valid.  false:  printer is invalid</returns>
        bool IsValid();

        /// <summary>
        /// update this instance of a printer using the data provided by the referenced configuration section
        /// </summary>
        /// <param name="elementToUpdate">Configuration Section</param>
        void UpdateElement(PrinterSettingConfigurationElement elementToUpdate);

        void UpdateStatus(string status);
        void UpdateStatus(string status, string jobName);
    }
}
