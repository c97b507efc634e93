/*
 * Holds the visibility flags for six popups on the air waybill screen: shipper, consignee,
 * accounting, handling, rating line and issuing carrier agent detail. All flags start false, so
 * every popup begins hidden.
 */
namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class PopupsModel : ModelObject
    {
        /// <summary>
        /// The flags are independent: showing one popup doesn't hide the others, so keeping at most
        /// one open is up to the code that sets them.
        /// </summary>
        public bool IssuingCarrierAgentDetailPopupVisible
        {
            get
            {
                return m_IssuingCarrierAgentDetailPopupVisible;
            }
            set
            {
                m_IssuingCarrierAgentDetailPopupVisible = value;
                RaisePropertyChanged("IssuingCarrierAgentDetailPopupVisible");
            }
        }

        public bool RatingLinePopupVisible
        {
            get
            {
                return m_RatingLinePopupVisible;
            }
            set
            {
                m_RatingLinePopupVisible = value;
                RaisePropertyChanged("RatingLinePopupVisible");
            }
        }

        public bool HandlingPopupVisible
        {
            get
            {
                return m_HandlingPopupVisible;
            }
            set
            {
                m_HandlingPopupVisible = value;
                RaisePropertyChanged("HandlingPopupVisible");
            }
        }

        public bool AccountingPopupVisible
        {
            get
            {
                return m_AccountingPopupVisible;
            }
            set
            {
                m_AccountingPopupVisible = value;
                RaisePropertyChanged("AccountingPopupVisible");
            }
        }

        public bool ConsigneePopupVisible
        {
            get
            {
                return m_ConsigneePopupVisible;
            }
            set
            {
                m_ConsigneePopupVisible = value;
                RaisePropertyChanged("ConsigneePopupVisible");
            }
        }

        public bool ShipperPopupVisible
        {
            get
            {
                return m_ShipperPopupVisible;
            }
            set
            {
                m_ShipperPopupVisible = value;
                RaisePropertyChanged("ShipperPopupVisible");
            }
        }

        /// <summary>
        /// Each setter raises PropertyChanged even when the value doesn't change, so setting a flag
        /// to its current value still notifies bindings.
        /// </summary>
        private bool m_ShipperPopupVisible;
        private bool m_ConsigneePopupVisible;
        private bool m_AccountingPopupVisible;
        private bool m_HandlingPopupVisible;
        private bool m_RatingLinePopupVisible;
        private bool m_IssuingCarrierAgentDetailPopupVisible;
    }
}
