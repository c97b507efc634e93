/*
 * Bindable shipper section: a free-text name and address, structured FWB address data, an enable
 * flag and a lookup command, each raising PropertyChanged when set.
 */
using System.Windows.Input;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class ShipperModel : ModelObject
    {
        private string m_NameAndAddressFreeText;
        private FwbMessageAddressData m_FwbData;
        private ICommand m_LookupFreeTextAddressCommand;
        /// <summary>
        /// Only stored and announced; nothing here clears or locks FwbData when this is false.
        /// </summary>
        private bool m_FwbEnabled;

        public bool FwbEnabled
        {
            get { return m_FwbEnabled; }
            set
            {
                m_FwbEnabled = value;
                RaisePropertyChanged("FwbEnabled");
            }
        }

        public ICommand LookupFreeTextAddressCommand
        {
            get { return m_LookupFreeTextAddressCommand; }
            set
            {
                m_LookupFreeTextAddressCommand = value;
                RaisePropertyChanged("LookupFreeTextAddressCommand");
            }
        }

        public FwbMessageAddressData FwbData
        {
            get { return m_FwbData; }
            set
            {
                m_FwbData = value;
                RaisePropertyChanged("FwbData");
            }
        }

        public string NameAndAddressFreeText
        {
            get { return m_NameAndAddressFreeText; }
            set
            {
                m_NameAndAddressFreeText = value;
                RaisePropertyChanged("NameAndAddressFreeText");
            }
        }

        /// <summary>
        /// Creates FwbData up front so bindings into its members have an object from the start; it
        /// becomes null only if a caller later assigns null.
        /// </summary>
        public ShipperModel()
        {
            FwbData = new FwbMessageAddressData();
        }
    }
}
