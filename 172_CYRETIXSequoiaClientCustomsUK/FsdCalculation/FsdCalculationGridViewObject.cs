/*
 * Represents one declaration row in a grid. The row carries a checkbox state that notifies
 * listeners when it is set, plain declaration fields, and a display string built from the EPU
 * number, entry number and entry time. CheckedStatus is the only property that raises
 * PropertyChanged.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
    internal class FsdCalculationGridViewObject : IFsdCalculationGridViewObject, INotifyPropertyChanged
    {
        private bool m_CheckedStatus;

        public bool CheckedStatus 
        {
            get
            {
                return m_CheckedStatus;
            }
            set
            {
                m_CheckedStatus = value;
                // Raised on every set, even when the value has not changed.
                RaisePropertyChanged(Utilities.GetMemberName<FsdCalculationGridViewObject>(x => x.CheckedStatus));
            }
        }

        /// <summary>
        /// Unlike CheckedStatus, this property and those below it raise no change notification when
        /// set.
        /// </summary>
        public DateTime TaxPoint { get; set; }
        public string DeclarationType { get; set; }

        /// <summary>
        /// Read-only and recomputed on each read, so it reflects the current EPU number, entry
        /// number and entry time.
        /// </summary>
        public string EntryNumberDisplay
        {
            get
            {
                return GetEntryNumber();
            }
        }

        public DateTime? AcceptanceTime { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public string JobReference { get; set; }
        public Guid Id { get; set; }
        public DateTime? EntryTime { get; set; }
        public string EpuNumber { get; set; }
        public string EntryNumber { get; set; }
        public string CustomsStatus { get; set; }
        public string Status { get; set; }
        public Guid? JobHeaderId { get; set; }

        private string GetEntryNumber()
        {
            // Returns empty unless the entry time, EPU number and entry number are all present.
            if (!EntryTime.HasValue)
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(EpuNumber) || string.IsNullOrEmpty(EntryNumber))
            {
                return string.Empty;
            }
            // Example: EPU "1203" and entry " 456 " give "120-456-" followed by the entry date in
            // the current culture's short format. An EPU longer than three characters is cut to
            // its first three without trimming; a shorter one is trimmed instead.
            return string.Format("{0}-{1}-{2}", (EpuNumber.Length > 3 ? EpuNumber.Substring(0, 3) : EpuNumber.Trim()), EntryNumber.Trim(), EntryTime.Value.ToShortDateString());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
