/*
 * Represents the system default printer. Its name and copies come from a fresh PrintDocument's
 * settings, its role mappings are a fixed single default entry, and every setter and configuration
 * method does nothing.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    [System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class DefaultPrinter : BasePrinter
    {
        /// <summary>
        /// Read once at construction, so a later change of the system default printer is not seen
        /// until a new instance is made, such as one from Clone.
        /// </summary>
        private readonly PrinterSettings m_PrinterSettings = new PrintDocument().PrinterSettings;
        private readonly List<IReportToRoleMapping> m_ReportToRoleMapping = new List<IReportToRoleMapping> {new ReportToRoleMapping("default", "default")};

        public override bool IsEditable
        {
            get
            {
                return false;
            }
        }

        public override string Name
        {
            get
            {
                return m_PrinterSettings.PrinterName;
            }
            // Ignores the value, so nothing is validated and no PropertyChanged is raised.
            set
            {
            }
        }

        public override short NumberOfCopies
        {
            get
            {
                return m_PrinterSettings.Copies;
            }
            set
            {
            }
        }

        public override string ConfiguredReportToRoleMappings
        {
            get
            {
                return "Cannot be configured";
            }
        }

        public override List<IReportToRoleMapping> ReportToRoleMappings
        {
            get
            {
                return m_ReportToRoleMapping;
            }
            set
            {
            }
        }

        public override IPrinter Clone()
        {
            return new DefaultPrinter();
        }

        public override PrinterSettings GeneratePrinterSettings()
        {
            // Returns the instance's own settings object, so changes a caller makes to it also
            // change Name and NumberOfCopies.
            return m_PrinterSettings;
        }

        public override PrinterSettingConfigurationElement GetNewElement()
        {
            return null;
        }

        public override bool IsValid()
        {
            return false;
        }

        public override void UpdateElement(PrinterSettingConfigurationElement elementToUpdate)
        {
        }
    }
}
