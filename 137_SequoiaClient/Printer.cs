/*
 * Converts between a printer and its configuration element in both directions, keeping the
 * report-to-role mappings in step. The element's address becomes the printer's name. The class
 * also clones printers, checks their validity, and builds the System.Drawing PrinterSettings used
 * when printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class Printer : BasePrinter
    {
        #region Construction
        public Printer()
        {
        }

        /// <summary>
        /// Address maps to Name and Copies to NumberOfCopies, and each configured mapping becomes a
        /// report-to-role pair; a null element is rejected.
        /// </summary>
        public Printer(PrinterSettingConfigurationElement printerSettingConfigurationElement)
        {
            Check.ArgumentNotNull(printerSettingConfigurationElement, "printerSettingConfigurationElement");
            Name = printerSettingConfigurationElement.Address;
            NumberOfCopies = printerSettingConfigurationElement.Copies;
            PrintDuplex = printerSettingConfigurationElement.PrintDuplex;
            ReportToRoleMappings = new List<IReportToRoleMapping>();

            foreach (ReportToRoleMappingElement mapping in printerSettingConfigurationElement.Mappings)
            {
                ReportToRoleMappings.Add(new ReportToRoleMapping(mapping.ReportName, mapping.Role));
            }
        }
        #endregion

        #region IPrinter Members

        /// <summary>
        /// Copies the last print job, name, copy count and status, and clones each mapping so the
        /// new list can change without touching this one; the cast means any mapping that is not a
        /// ReportToRoleMapping throws InvalidCastException.
        /// </summary>
        override public IPrinter Clone()
        {
            Printer clonedPrinter = new Printer
                {
                    LastPrintJob = LastPrintJob,
                    Name = Name,
                    NumberOfCopies = NumberOfCopies,
                    Status = Status
                };

            foreach (IReportToRoleMapping reportMapping in ReportToRoleMappings)
            {
                IReportToRoleMapping clonedReportMapping = ((ReportToRoleMapping)reportMapping).Clone();
                clonedPrinter.ReportToRoleMappings.Add(clonedReportMapping);
            }

            return clonedPrinter;
        }

        /// <summary>
        /// Valid means no recorded errors and at least one report-to-role mapping, so an error-free
        /// printer with no mappings is still invalid.
        /// </summary>
        override public bool IsValid()
        {
            bool isValid = true;
            if (Errors.Keys.Count > 0)
            {
                isValid = false;
            }
            else if (ReportToRoleMappings.Count.Equals(0))
            {
                isValid = false;
            }
            return isValid;
        }

        override public PrinterSettings GeneratePrinterSettings()
        {
            // The cast to short keeps only the low 16 bits in the default unchecked context, so a
            // copy count above 32767 does not survive; for example, 40000 becomes -25536.
            return new PrinterSettings { PrinterName = Name, Copies = (short)NumberOfCopies };
        }
        #endregion

        override public PrinterSettingConfigurationElement GetNewElement()
        {
            var element = new PrinterSettingConfigurationElement();
            // A fresh element goes through the same update path, so every mapping is added as new.
            UpdateElement(element);
            return element;
        }

        override public void UpdateElement(PrinterSettingConfigurationElement elementToUpdate)
        {
            Check.ArgumentNotNull(elementToUpdate, "elementToUpdate");

            elementToUpdate.Address = Name;
            elementToUpdate.Copies = NumberOfCopies;
            elementToUpdate.PrintDuplex = PrintDuplex;

            //First add the new items (or update current entries)
            foreach (ReportToRoleMapping reportMapping in ReportToRoleMappings)
            {
                // Mapping elements are looked up by the key "report-role"; for example, report
                // "Invoice" with role "Clerk" gives "Invoice-Clerk". A null result adds a new
                // element, otherwise the found element is overwritten.
                string key = string.Format("{0}-{1}", reportMapping.ReportName, reportMapping.Role);
                ReportToRoleMappingElement reportMappingElement = elementToUpdate.Mappings[key];
                if (reportMappingElement == null)
                {
                    reportMappingElement = new ReportToRoleMappingElement();
                    elementToUpdate.Mappings.Add(reportMappingElement);
                }
                reportMappingElement.ReportName = reportMapping.ReportName;
                reportMappingElement.Role = reportMapping.Role;
            }

            //No remove any elements that may need to be...
            if (elementToUpdate.Mappings.Count.Equals(ReportToRoleMappings.Count))
            {
                return;
            }
            var toRemove = new List<ReportToRoleMappingElement>();
            foreach (ReportToRoleMappingElement element in elementToUpdate.Mappings)
            {
                bool found = false;

                foreach (ReportToRoleMapping reportMapping in ReportToRoleMappings)
                {
                    if (reportMapping.ReportName.Equals(element.ReportName) && reportMapping.Role.Equals(element.Role))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    toRemove.Add(element);
                }
            }
            foreach (ReportToRoleMappingElement element in toRemove)
            {
                elementToUpdate.Mappings.Remove(element);
            }
        }
    }
}
