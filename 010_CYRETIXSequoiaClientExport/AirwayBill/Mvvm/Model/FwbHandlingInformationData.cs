/*
 * Extends the FWB address data with a print location and its list of choices;
 * MultiPurposeFwbDataModel uses it for the also-notify section.
 */
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class FwbHandlingInformationData : FwbMessageAddressData
    {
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

        private ObservableCollection<string> m_PrintLocations;
        private string m_PrintLocation;

        /// <summary>
        /// The base constructor runs first and creates Contacts, then this one creates an empty
        /// PrintLocations, so both lists are non-null on a new instance.
        /// </summary>
        public FwbHandlingInformationData()
        {
            PrintLocations = new ObservableCollection<string>();
        }
    }
}
