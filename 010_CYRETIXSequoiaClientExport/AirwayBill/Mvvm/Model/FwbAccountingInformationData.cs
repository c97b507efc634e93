/*
 * Holds the accounting information section of an FWB entry as three numbered Code and Information
 * string slots, plus a print location picked from PrintLocations. The copy command and the parent
 * data context are set by the owning code rather than created here, so both are null until
 * assigned. Every setter raises PropertyChanged with its own name, so bindings refresh each slot
 * on its own.
 */
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class FwbAccountingInformationData : ModelObject
    {
        /// <summary>
        /// Only stored and exposed for binding; this class never executes the command itself.
        /// </summary>
        public System.Windows.Input.ICommand CopyFwbDataToAwbCommand
        {
            get
            {
                return m_CopyFwbDataToAwbCommand;
            }
            set
            {
                m_CopyFwbDataToAwbCommand = value;
                RaisePropertyChanged("CopyFwbDataToAwbCommand");
            }
        }

        public object ParentAwbDataContext
        {
            get
            {
                return m_ParentAwbDataContext;
            }
            set
            {
                m_ParentAwbDataContext = value;
                RaisePropertyChanged("ParentAwbDataContext");
            }
        }
        /// <summary>
        /// Created empty by the constructor so bindings always have a collection; replacing it
        /// raises PropertyChanged here, while adding items relies on the collection's own change
        /// events.
        /// </summary>
        public ObservableCollection<string> PrintLocations
        {
            get
            {
                return m_PrintLocations;
            }
            set
            {
                m_PrintLocations = value;
                RaisePropertyChanged("PrintLocations");
            }
        }
        /// <summary>
        /// A free string, not tied to what PrintLocations contains.
        /// </summary>
        public string PrintLocation
        {
            get
            {
                return m_PrintLocation;
            }
            set
            {
                m_PrintLocation = value;
                RaisePropertyChanged("PrintLocation");
            }
        }
        public string Information3
        {
            get
            {
                return m_Information3;
            }
            set
            {
                m_Information3 = value;
                RaisePropertyChanged("Information3");
            }
        }
        public string Information2
        {
            get
            {
                return m_Information2;
            }
            set
            {
                m_Information2 = value;
                RaisePropertyChanged("Information2");
            }
        }
        public string Information1
        {
            get
            {
                return m_Information1;
            }
            set
            {
                m_Information1 = value;
                RaisePropertyChanged("Information1");
            }
        }
        /// <summary>
        /// Code1 to Code3 and Information1 to Information3 are independent strings; setting a code
        /// neither clears nor fills the information slot with the same number.
        /// </summary>
        public string Code3
        {
            get
            {
                return m_Code3;
            }
            set
            {
                m_Code3 = value;
                RaisePropertyChanged("Code3");
            }
        }
        public string Code2
        {
            get
            {
                return m_Code2;
            }
            set
            {
                m_Code2 = value;
                RaisePropertyChanged("Code2");
            }
        }
        public string Code1
        {
            get
            {
                return m_Code1;
            }
            set
            {
                m_Code1 = value;
                RaisePropertyChanged("Code1");
            }
        }

        private string m_Code1;
        private string m_Code2;
        private string m_Code3;
        private string m_Information1;
        private string m_Information2;
        private string m_Information3;
        private string m_PrintLocation;
        private ObservableCollection<string> m_PrintLocations;
        private object m_ParentAwbDataContext;
        private System.Windows.Input.ICommand m_CopyFwbDataToAwbCommand;

        public FwbAccountingInformationData()
        {
            PrintLocations = new ObservableCollection<string>();
        }
    }
}
