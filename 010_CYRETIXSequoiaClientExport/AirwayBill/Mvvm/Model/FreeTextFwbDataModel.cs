/*
 * Holds three free-text lines and a print location choice for one FWB section, together with a
 * command and an untyped parent data context that the owning screen assigns.
 * MultiPurposeFwbDataModel uses two separate instances of it, one for special service requests and
 * one for other service information. Each setter stores its value and raises PropertyChanged under
 * the property's own name.
 */
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class FreeTextFwbDataModel : ModelObject
    {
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
        /// <summary>
        /// Typed as object, so any data context can be stored here; code that uses it has to cast
        /// it itself.
        /// </summary>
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
        public string FreeText3
        {
            get
            {
                return m_FreeText3;
            }
            set
            {
                m_FreeText3 = value;
                RaisePropertyChanged("FreeText3");
            }
        }
        public string FreeText2
        {
            get
            {
                return m_FreeText2;
            }
            set
            {
                m_FreeText2 = value;
                RaisePropertyChanged("FreeText2");
            }
        }
        public string FreeText1
        {
            get
            {
                return m_FreeText1;
            }
            set
            {
                m_FreeText1 = value;
                RaisePropertyChanged("FreeText1");
            }
        }
        /// <summary>
        /// The constructor starts this as an empty collection. Filling it in place notifies bound
        /// lists through the collection's own events, while assigning a new collection raises
        /// PropertyChanged for PrintLocations.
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
        /// Any string is accepted; nothing checks that it is one of the PrintLocations entries.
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

        private string m_PrintLocation;
        private ObservableCollection<string> m_PrintLocations;
        private string m_FreeText1;
        private string m_FreeText2;
        private string m_FreeText3;
        private object m_ParentAwbDataContext;
        private System.Windows.Input.ICommand m_CopyFwbDataToAwbCommand;

        public FreeTextFwbDataModel()
        {
            PrintLocations = new ObservableCollection<string>();
        }
    }
}
