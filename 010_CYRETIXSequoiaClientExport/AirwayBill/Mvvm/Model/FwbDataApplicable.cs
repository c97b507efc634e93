/*
 * Groups five on/off flags for the FWB message: one FwbEnabled switch and one applicability flag
 * each for also-notify, accounting, special service request and other service information data.
 * All start false, and each setter raises PropertyChanged under its own name.
 */
namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class FwbDataApplicable : ModelObject
    {
        /// <summary>
        /// Setting FwbEnabled leaves the four applicability flags as they are; each flag is stored
        /// and notified separately.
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

        /// <summary>
        /// These flag names line up with the sections of MultiPurposeFwbDataModel, but this class
        /// holds no reference to that data, so turning a flag on or off leaves the section contents
        /// untouched.
        /// </summary>
        public bool OtherServiceInformationApplicable
        {
            get
            {
                return m_OtherServiceInformationApplicable;
            }
            set
            {
                m_OtherServiceInformationApplicable = value;
                RaisePropertyChanged("OtherServiceInformationApplicable");
            }
        }

        public bool SpecialServiceRequestApplicable
        {
            get
            {
                return m_SpecialServiceRequestApplicable;
            }
            set
            {
                m_SpecialServiceRequestApplicable = value;
                RaisePropertyChanged("SpecialServiceRequestApplicable");
            }
        }

        public bool AccountingInformationApplicable
        {
            get
            {
                return m_AccountingInformationApplicable;
            }
            set
            {
                m_AccountingInformationApplicable = value;
                RaisePropertyChanged("AccountingInformationApplicable");
            }
        }

        public bool AlsoNotifyDataApplicable
        {
            get
            {
                return m_AlsoNotifyDataApplicable;
            }
            set
            {
                m_AlsoNotifyDataApplicable = value;
                RaisePropertyChanged("AlsoNotifyDataApplicable");
            }
        }

        private bool m_AlsoNotifyDataApplicable;
        private bool m_AccountingInformationApplicable;
        private bool m_SpecialServiceRequestApplicable;
        private bool m_OtherServiceInformationApplicable;
        private bool m_FwbEnabled;
    }
}
