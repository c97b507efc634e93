/*
 * Holds the accounting-information block of an air waybill as bindable state: a free-text field,
 * an FWB data object, an FwbDataApplicable object and a lookup command. Each setter stores the
 * value and raises PropertyChanged with the property's own name, so bound views refresh.
 */
#region

#endregion

#region

using System.Windows.Input;

#endregion

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class AccountingInformationModel : ModelObject
    {
        private string m_AccountingInformationFreeText;
        /// <summary>
        /// Starts null. AwbHeaderModel assigns it right after construction, and the same instance
        /// is shared with the handling and rating sections. AwbHeaderModel.ParentHandle
        /// dereferences it.
        /// </summary>
        private MultiPurposeFwbDataModel m_FwbData;
        private FwbDataApplicable m_FwbDataApplicable;

        /// <summary>
        /// Never created here; whoever builds the view logic must assign it.
        /// </summary>
        private ICommand m_LookupAirWayBillTextFromAccountingInformationCommand;

        public FwbDataApplicable FwbDataApplicable
        {
            get { return m_FwbDataApplicable; }
            set
            {
                m_FwbDataApplicable = value;
                RaisePropertyChanged("FwbDataApplicable");
            }
        }

        public MultiPurposeFwbDataModel FwbData
        {
            get { return m_FwbData; }
            set
            {
                m_FwbData = value;
                RaisePropertyChanged("FwbData");
            }
        }

        public string AccountingInformationFreeText
        {
            get { return m_AccountingInformationFreeText; }
            set
            {
                m_AccountingInformationFreeText = value;


                RaisePropertyChanged("AccountingInformationFreeText");
            }
        }

        public ICommand LookupAirWayBillTextFromAccountingInformationCommand
        {
            get { return m_LookupAirWayBillTextFromAccountingInformationCommand; }
            set
            {
                m_LookupAirWayBillTextFromAccountingInformationCommand = value;
                RaisePropertyChanged("LookupAirWayBillTextFromAccountingInformationCommand");
            }
        }

        /// <summary>
        /// Only FwbDataApplicable is created here. Every other reference stays null until a caller
        /// sets it.
        /// </summary>
        public AccountingInformationModel()
        {
            FwbDataApplicable = new FwbDataApplicable();
        }
    }
}
