/*
 * Holds the handling information part of the air waybill: a free-text field, a lookup command, the
 * FWB applicability flags and the detailed FWB section data. Each setter raises PropertyChanged
 * for its own name.
 */
namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class HandlingInformationModel : ModelObject
    {
        /// <summary>
        /// The property has the same name as its type; in the constructor, new FwbDataApplicable()
        /// still refers to the type.
        /// </summary>
        public FwbDataApplicable FwbDataApplicable
        {
            get
            {
                return m_FwbDataApplicable;
            }
            set
            {
                m_FwbDataApplicable = value;
                RaisePropertyChanged("FwbDataApplicable");
            }
        }

        /// <summary>
        /// Not created by the constructor, so it is null until a MultiPurposeFwbDataModel is
        /// assigned; bindings into its sections show nothing until then.
        /// </summary>
        public MultiPurposeFwbDataModel FwbData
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

        public string HandlingInformationFreeText
        {
            get
            {
                return m_HandlingInformationFreeText;
            }
            set
            {
                m_HandlingInformationFreeText = value;
                RaisePropertyChanged("HandlingInformationFreeText");
            }
        }

        public System.Windows.Input.ICommand LookupAirWayBillTextFromHandlingInformationCommand
        {
            get
            {
                return m_LookupAirWayBillTextFromHandlingInformationCommand;
            }
            set
            {
                m_LookupAirWayBillTextFromHandlingInformationCommand = value;
                RaisePropertyChanged("LookupAirWayBillTextFromHandlingInformationCommand");
            }
        }

        private MultiPurposeFwbDataModel m_FwbData;
        private string m_HandlingInformationFreeText;

        private System.Windows.Input.ICommand m_LookupAirWayBillTextFromHandlingInformationCommand;

        /// <summary>
        /// Only the flags object is built here, so a new instance has every flag false and no
        /// section data.
        /// </summary>
        public HandlingInformationModel()
        {
            this.FwbDataApplicable = new FwbDataApplicable();
        }

        private FwbDataApplicable m_FwbDataApplicable;
    }
}
