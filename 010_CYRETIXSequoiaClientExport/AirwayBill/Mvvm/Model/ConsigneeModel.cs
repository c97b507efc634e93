/*
 * Holds the consignee part of the air waybill screen for binding: a free-text name and address
 * block, a structured address in FwbData, a flag for whether the structured fields are enabled,
 * and a lookup command supplied by the owning code. Every setter stores the value and then raises
 * PropertyChanged under its own name through ModelObject, even when the value is unchanged.
 */
namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class ConsigneeModel : ModelObject
    {
        /// <summary>
        /// Defaults to false until the owning code sets it.
        /// </summary>
        public bool FwbEnabled
        {
            get
            {
                return m_FwbEnabled;
            }
            set
            {
                m_FwbEnabled = value;
                RaisePropertyChanged("FwbEnabled");
            }
        }

        public System.Windows.Input.ICommand LookupFreeTextAddressCommand
        {
            get
            {
                return m_LookupFreeTextAddressCommand;
            }
            set
            {
                m_LookupFreeTextAddressCommand = value;
                RaisePropertyChanged("LookupFreeTextAddressCommand");
            }
        }

        public FwbMessageAddressData FwbData
        {
            get
            {
                return m_FwbData;
            }
            set
            {
                m_FwbData = value;
                RaisePropertyChanged("FwbData");
            }
        }

        public string NameAndAddressFreeText
        {
            get
            {
                return m_NameAndAddressFreeText;
            }
            set
            {
                m_NameAndAddressFreeText = value;
                RaisePropertyChanged("NameAndAddressFreeText");
            }
        }

        private string m_NameAndAddressFreeText;
        private CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.FwbMessageAddressData m_FwbData;
        private System.Windows.Input.ICommand m_LookupFreeTextAddressCommand;

        /// <summary>
        /// Creates FwbData up front so bindings to its Name, Street and other address fields have a
        /// target; it stays non-null unless a caller assigns null.
        /// </summary>
        public ConsigneeModel()
        {
            FwbData = new FwbMessageAddressData();
        }

        private bool m_FwbEnabled;
    }
}
