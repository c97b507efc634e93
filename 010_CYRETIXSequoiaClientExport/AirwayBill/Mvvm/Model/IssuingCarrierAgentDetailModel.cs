/*
 * Bindable holder for three strings describing the agent acting for the issuing carrier, plus an
 * FwbEnabled flag. Each setter stores its value and raises PropertyChanged under the matching
 * name. AwbHeaderModel creates one and exposes it as FwbIssuingCarrierAgentDetail. BindProperties
 * does not subscribe to it, so edits here are not re-raised on the header.
 */
namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    /// <summary>
    /// Intead of the more complex IataCodeAirportCityCode Lookup, a small group of BoundFields that identify the Agent on behalf of the Issuing Carrier is used.
    /// </summary>
    public class IssuingCarrierAgentDetailModel : ModelObject
    {
        private string m_IssuingCarrierAgentFwbName;
        private string m_IssuingCarrierAgentPlaceFwbName;
        private string m_IssuingCarrierAgentDetail;
        /// <summary>
        /// Starts false. Nothing in this class sets it, so a caller must enable it.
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

        public string IssuingCarrierAgentDetail
        {
            get { return m_IssuingCarrierAgentDetail; }
            set
            {
                m_IssuingCarrierAgentDetail = value;
                RaisePropertyChanged("IssuingCarrierAgentDetail");
            }
        }

        public string IssuingCarrierAgentPlaceFwbName
        {
            get { return m_IssuingCarrierAgentPlaceFwbName; }
            set
            {
                m_IssuingCarrierAgentPlaceFwbName = value;
                RaisePropertyChanged("IssuingCarrierAgentPlaceFwbName");
            }
        }

        public string IssuingCarrierAgentFwbName
        {
            get { return m_IssuingCarrierAgentFwbName; }
            set
            {
                m_IssuingCarrierAgentFwbName = value;
                RaisePropertyChanged("IssuingCarrierAgentFwbName");
            }
        }
    }
}
