/*
 * Holds the settings shared by the print service's printer types, with change notification and
 * per-property validation for data binding. The Name and NumberOfCopies setters record a message
 * in Errors when a value is invalid and remove it when valid, but they always store the value and
 * raise PropertyChanged. The IDataErrorInfo indexer reads those messages back. Settings-related
 * members return null or false, or do nothing, and are virtual so derived printers can supply
 * them. UpdateStatus sets Status and LastPrintJob, whose setters are protected.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    /// <summary>
    /// Name, NumberOfCopies and ReportToRoleMappings are required data members and PrintDuplex is
    /// optional; Status, LastPrintJob and Errors are not serialized. KnownType lets list elements
    /// typed as the interface be serialized as ReportToRoleMapping.
    /// </summary>
    [Serializable]
    [KnownType(typeof(ReportToRoleMapping))]
    [DataContract]
    public class BasePrinter : INotifyPropertyChanged, IDataErrorInfo, IPrinter
    {
        private string m_Name = string.Empty;
        private short m_NumberOfCopies = 1;
        private List<IReportToRoleMapping> m_ReportToRoleMapping;
        private string m_Status = string.Empty;
        private string m_LastPrintJob = string.Empty;

        public BasePrinter()
        {
            Errors = new StringDictionary();
            m_ReportToRoleMapping = new List<IReportToRoleMapping>();
        }

        /// <summary>
        /// Keyed by property name, and StringDictionary compares keys case-insensitively.
        /// Data-contract deserialization skips constructors, so on such an instance this can be
        /// null, which the indexer checks for.
        /// </summary>
        protected StringDictionary Errors { get; set; }

        public virtual bool IsEditable
        {
            get
            {
                return false;
            }
        }

        [DataMember(IsRequired = true)]
        public virtual string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    // The invalid value still reaches m_Name below; the error entry only flags it
                    // for binding.
                    Errors[this.GetMemberName(x => x.Name)] = PrintEngineResources.PrinterAddressCannotBeNull;
                }
                else if (Errors != null)
                {
                    if (Errors.ContainsKey(this.GetMemberName(x => x.Name)))
                    {
                        Errors.Remove(this.GetMemberName(x => x.Name));
                    }
                }

                m_Name = value;
                OnPropertyChanged(this.GetMemberName(x => x.Name));
            }
        }

        public string Status
        {
            get
            {
                return m_Status;
            }
            protected set
            {
                m_Status = value;
                OnPropertyChanged(this.GetMemberName(x => x.Status));
            }
        }

        public string LastPrintJob
        {
            get
            {
                return m_LastPrintJob;
            }
            protected set
            {
                m_LastPrintJob = value;
                OnPropertyChanged(this.GetMemberName(x => x.LastPrintJob));
            }
        }

        [DataMember(IsRequired = true)]
        public virtual short NumberOfCopies
        {
            get
            {
                return m_NumberOfCopies;
            }
            set
            {
                // Zero or a negative value is flagged. For example, setting 0 stores 0 and adds
                // the error entry, which stays until a positive value clears it.
                if (value <= 0)
                {
                    Errors[this.GetMemberName(x => x.NumberOfCopies)] = PrintEngineResources.NumberOfCopiesCannotBeLessThanOne;
                }
                else if (Errors != null)
                {
                    if (Errors.ContainsKey(this.GetMemberName(x => x.NumberOfCopies)))
                    {
                        Errors.Remove(this.GetMemberName(x => x.NumberOfCopies));
                    }
                }

                m_NumberOfCopies = value;
                OnPropertyChanged(this.GetMemberName(x => x.NumberOfCopies));
            }
        }

        [DataMember(IsRequired = false)]
        public bool PrintDuplex { get; set; }

        [DataMember(IsRequired = true)]
        public virtual List<IReportToRoleMapping> ReportToRoleMappings
        {
            get
            {
                return m_ReportToRoleMapping;
            }
            set
            {
                m_ReportToRoleMapping = value;
                OnPropertyChanged(this.GetMemberName(x => x.ReportToRoleMappings));
            }
        }

        /// <summary>
        /// Returns the stored message for columnName, or an empty string when there is none.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = string.Empty;
                if (Errors != null && Errors.ContainsKey(columnName))
                {
                    result = Errors[columnName];
                }

                return result;
            }
        }

        public virtual string ConfiguredReportToRoleMappings
        {
            get
            {
                var rswisReportToRoleMapping = new StringBuilder();
                // Each element is cast to ReportToRoleMapping, so any other implementation of the
                // interface throws here.
                foreach (ReportToRoleMapping reportToRoleMapping in ReportToRoleMappings)
                {
                    rswisReportToRoleMapping.Append(reportToRoleMapping.ToString());
                    rswisReportToRoleMapping.Append(", ");
                }

                // Each mapping is followed by ", "; Trim drops the final space and TrimEnd the
                // final comma, so mappings A and B give "A, B".
                var value = rswisReportToRoleMapping.ToString().Trim();
                value = value.TrimEnd(new char[] { ',' });

                if (string.IsNullOrEmpty(value))
                {
                    value = PrintEngineResources.NoReportToRoleMappingsHaveBeenConfigured;
                }

                return value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string Error
        {
            get
            {
                // Always empty, because only per-property errors are reported, through the
                // indexer.
                return string.Empty;
            }
        }

        public virtual IPrinter Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the Errors dictionary and the mapping
            // list with the original.
            return MemberwiseClone() as IPrinter;
        }

        public virtual PrinterSettings GeneratePrinterSettings()
        {
            return null;
        }

        public virtual PrinterSettingConfigurationElement GetNewElement()
        {
            return null;
        }

        public virtual bool IsValid()
        {
            return false;
        }

        public virtual void UpdateElement(PrinterSettingConfigurationElement elementToUpdate)
        {
        }

        public void UpdateStatus(string status)
        {
            Check.ArgumentNotNullString(status, "status");
            Status = status;
        }

        /// <summary>
        /// jobName is checked before the status is applied, so a rejected jobName leaves both
        /// Status and LastPrintJob untouched.
        /// </summary>
        public void UpdateStatus(string status, string jobName)
        {
            Check.ArgumentNotNullString(jobName, "jobName");
            UpdateStatus(status);
            LastPrintJob = jobName;
        }
    }
}
