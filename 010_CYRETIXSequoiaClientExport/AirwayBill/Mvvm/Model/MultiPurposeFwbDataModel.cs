/*
 * Groups the four detailed FWB sections that HandlingInformationModel exposes as FwbData:
 * also-notify address data, accounting information, special service request text and other service
 * information text. The constructor creates all four, so they are non-null unless a caller assigns
 * null.
 */
using System;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class MultiPurposeFwbDataModel : ModelObject
    {
        /// <summary>
        /// A plain auto-property with no change notification, unlike the section properties.
        /// </summary>
        public IntPtr ParentHandle { get; set; }

        public FreeTextFwbDataModel OtherServiceInformationFwbData
        {
            get
            {
                return m_OtherServiceInformationFwbData;
            }
            set
            {
                m_OtherServiceInformationFwbData = value;
                RaisePropertyChanged("OtherServiceInformationFwbData");
            }
        }

        /// <summary>
        /// SpecialServiceRequestFwbData and OtherServiceInformationFwbData share a type but are
        /// separate instances, so editing one never changes the other.
        /// </summary>
        public FreeTextFwbDataModel SpecialServiceRequestFwbData
        {
            get
            {
                return m_SpecialServiceRequestFwbData;
            }
            set
            {
                m_SpecialServiceRequestFwbData = value;
                RaisePropertyChanged("SpecialServiceRequestFwbData");
            }
        }

        public FwbAccountingInformationData AccountingInformationFwbData
        {
            get
            {
                return m_AccountingInformationFwbData;
            }
            set
            {
                m_AccountingInformationFwbData = value;
                RaisePropertyChanged("AccountingInformationFwbData");
            }
        }

        /// <summary>
        /// Edits made inside a section raise PropertyChanged on that section object, not on this
        /// one; only replacing a whole section raises it here.
        /// </summary>
        public FwbHandlingInformationData AlsoNotifyFwbData
        {
            get
            {
                return m_AlsoNotifyFwbData;
            }
            set
            {
                m_AlsoNotifyFwbData = value;
                RaisePropertyChanged("AlsoNotifyFwbData");
            }
        }

        private FwbHandlingInformationData m_AlsoNotifyFwbData;
        private FwbAccountingInformationData m_AccountingInformationFwbData;
        private FreeTextFwbDataModel m_SpecialServiceRequestFwbData;
        private FreeTextFwbDataModel m_OtherServiceInformationFwbData;

        public MultiPurposeFwbDataModel()
        {
            AlsoNotifyFwbData = new FwbHandlingInformationData();
            AccountingInformationFwbData = new FwbAccountingInformationData();
            SpecialServiceRequestFwbData = new FreeTextFwbDataModel();
            OtherServiceInformationFwbData = new FreeTextFwbDataModel();
        }
    }
}
