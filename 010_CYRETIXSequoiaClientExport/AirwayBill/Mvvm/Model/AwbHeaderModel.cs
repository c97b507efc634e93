/*
 * Aggregates every section of an air waybill header into one bindable root: shipper, consignee,
 * accounting, routing, handling, special handling codes, rating, charges, signature and
 * issuing-carrier agent, plus scalar fields. The constructor builds each child model and gives the
 * FWB-related children a ParentAwbDataContext back-reference to this header. It creates one
 * MultiPurposeFwbDataModel shared by three sections, then subscribes to child events. Through
 * those subscriptions, a change inside a bound section is re-raised here under that section's
 * name. Setting ParentHandle pushes a window handle down into the FWB data of the shipper,
 * consignee and accounting sections.
 */
#region

#endregion

using System;
using System.Windows.Input;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class AwbHeaderModel : ModelObject
    {
        private string m_Mawn;
        private string m_Mawp;
        private string m_Airport;

        private string m_AwbStatus;

        private string m_FwbStatus;

        private ShipperModel m_Shipper;

        private string m_IssuingCarrier;

        private bool m_IssingCarrierVisible;

        private ConsigneeModel m_Consignee;

        private string m_AgentIataCode;

        private string m_AccountNumber;

        private AccountingInformationModel m_AccountingInformation;
        private string m_AirportOfDepartureAndRouting;
        private string m_ReferenceNumber;
        private string m_OptionalShippingInformation1;
        private string m_OptionalShippingInformation2;
        private RoutingInformationModel m_RoutingInformation;
        private HandlingInformationModel m_HandlingInformation;
        private SpecialHandlingCodesModel m_SpecialHandlingCodes;
        private string m_SupplementaryCustomsInformation;
        private string m_NatureAndQuantityOfGoods;
        private RatingDetailModel m_RatingDetail;
        private ChargesModel m_Charges;
        private SignatureModel m_SignatureDetails;
        private IssuingCarrierAgentDetailModel m_FwbIssuingCarrierAgentDetail;
        private bool m_SendFwbMessage;
        private AirWaybillType m_AirWaybillType;
        /// <summary>
        /// Stored, then pushed into the child FWB data models. Its setter raises no
        /// PropertyChanged, so bindings to ParentHandle on this object are not notified.
        /// </summary>
        private IntPtr m_ParentHandle;
        private FwbDataPlaceHolder m_ShowFwb;
        private bool m_ShowMasterDetails;
        private bool m_CanSendFwb;
        private ICommand m_LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand;

        public bool CanSendFwb
        {
            get { return m_CanSendFwb; }
            set
            {
                m_CanSendFwb = value;
                RaisePropertyChanged("CanSendFwb");
            }
        }

        public IssuingCarrierAgentDetailModel FwbIssuingCarrierAgentDetail
        {
            get { return m_FwbIssuingCarrierAgentDetail; }
            set
            {
                m_FwbIssuingCarrierAgentDetail = value;
                RaisePropertyChanged("FwbIssuingCarrierAgentDetail");
            }
        }

        public bool ShowMasterDetails
        {
            get { return m_ShowMasterDetails; }
            set
            {
                m_ShowMasterDetails = value;
                RaisePropertyChanged("ShowMasterDetails");
            }
        }

        /// <summary>
        /// The setter dereferences Consignee, Shipper and AccountingInformation and then their
        /// FwbData. All of these exist after the constructor runs. A section later replaced by one
        /// whose FwbData is null makes this setter throw NullReferenceException.
        /// </summary>
        public IntPtr ParentHandle
        {
            get { return m_ParentHandle; }
            set
            {
                m_ParentHandle = value;
                // Each FwbModel pushes the Parent handle to it's related dataModels  - Chain down until no more 'DataModel1' - 'DataModel2' - ... 'DataModeln' - in case of Nested Dialogs!
                Consignee.FwbData.ParentHandle = value;
                Shipper.FwbData.ParentHandle = value;
                // As the constructor wires things, AccountingInformation.FwbData is the same
                // object as HandlingInformation.FwbData and RatingDetail.FwbData. This one
                // assignment therefore also reaches the handling and rating sections.
                AccountingInformation.FwbData.ParentHandle = value;
            }
        }

        public AirWaybillType AirWaybillType
        {
            get { return m_AirWaybillType; }
            set
            {
                m_AirWaybillType = value;
                RaisePropertyChanged("AirWaybillType");
            }
        }

        public bool SendFwbMessage
        {
            get { return m_SendFwbMessage; }
            set
            {
                m_SendFwbMessage = value;
                RaisePropertyChanged("SendFwbMessage");
            }
        }

        public SignatureModel SignatureDetails
        {
            get { return m_SignatureDetails; }
            set
            {
                m_SignatureDetails = value;
                RaisePropertyChanged("SignatureDetails");
            }
        }

        public ChargesModel Charges
        {
            get { return m_Charges; }
            set
            {
                m_Charges = value;
                RaisePropertyChanged("Charges");
            }
        }

        public RatingDetailModel RatingDetail
        {
            get { return m_RatingDetail; }
            set
            {
                m_RatingDetail = value;
                RaisePropertyChanged("RatingDetail");
            }
        }

        public string NatureAndQuantityOfGoods
        {
            get { return m_NatureAndQuantityOfGoods; }
            set
            {
                m_NatureAndQuantityOfGoods = value;


                RaisePropertyChanged("NatureAndQuantityOfGoods");
            }
        }

        public string SupplementaryCustomsInformation
        {
            get { return m_SupplementaryCustomsInformation; }
            set
            {
                m_SupplementaryCustomsInformation = value;


                RaisePropertyChanged("SupplementaryCustomsInformation");
            }
        }

        public SpecialHandlingCodesModel SpecialHandlingCodes
        {
            get { return m_SpecialHandlingCodes; }
            set
            {
                m_SpecialHandlingCodes = value;
                RaisePropertyChanged("SpecialHandlingCodes");
            }
        }

        public HandlingInformationModel HandlingInformation
        {
            get { return m_HandlingInformation; }
            set
            {
                m_HandlingInformation = value;
                RaisePropertyChanged("HandlingInformation");
            }
        }

        public RoutingInformationModel RoutingInformation
        {
            get { return m_RoutingInformation; }
            set
            {
                m_RoutingInformation = value;
                RaisePropertyChanged("RoutingInformation");
            }
        }

        public string OptionalShippingInformation2
        {
            get { return m_OptionalShippingInformation2; }
            set
            {
                m_OptionalShippingInformation2 = value;
                RaisePropertyChanged("OptionalShippingInformation2");
            }
        }

        public string OptionalShippingInformation1
        {
            get { return m_OptionalShippingInformation1; }
            set
            {
                m_OptionalShippingInformation1 = value;

                RaisePropertyChanged("OptionalShippingInformation1");
            }
        }

        public string ReferenceNumber
        {
            get { return m_ReferenceNumber; }
            set
            {
                m_ReferenceNumber = value;

                RaisePropertyChanged("ReferenceNumber");
            }
        }

        public string AirportOfDepartureAndRouting
        {
            get { return m_AirportOfDepartureAndRouting; }
            set
            {
                m_AirportOfDepartureAndRouting = value;

                RaisePropertyChanged("AirportOfDepartureAndRouting");
            }
        }

        /// <summary>
        /// Replacing the section through this setter does not move the subscriptions made in
        /// BindProperties, which stay on the original object. Changes inside the new object are
        /// therefore not re-raised as "AccountingInformation".
        /// </summary>
        public AccountingInformationModel AccountingInformation
        {
            get { return m_AccountingInformation; }
            set
            {
                m_AccountingInformation = value;
                RaisePropertyChanged("AccountingInformation");
            }
        }

        public string AccountNumber
        {
            get { return m_AccountNumber; }
            set
            {
                m_AccountNumber = value;


                RaisePropertyChanged("AccountNumber");
            }
        }

        public string AgentIataCode
        {
            get { return m_AgentIataCode; }
            set
            {
                m_AgentIataCode = value;


                RaisePropertyChanged("AgentIataCode");
            }
        }

        /// <summary>
        /// Same as for AccountingInformation: a replaced consignee does not get the BindProperties
        /// subscription or the ParentAwbDataContext back-reference set in the constructor.
        /// </summary>
        public ConsigneeModel Consignee
        {
            get { return m_Consignee; }
            set
            {
                m_Consignee = value;
                RaisePropertyChanged("Consignee");
            }
        }

        public bool IssingCarrierVisible
        {
            get { return m_IssingCarrierVisible; }
            set
            {
                m_IssingCarrierVisible = value;
                RaisePropertyChanged("IssingCarrierVisible");
            }
        }

        public string IssuingCarrier
        {
            get { return m_IssuingCarrier; }
            set
            {
                m_IssuingCarrier = value;

                RaisePropertyChanged("IssuingCarrier");
            }
        }

        /// <summary>
        /// A shipper assigned here after construction does not get the change subscription or the
        /// back-reference that the constructor set on the first shipper.
        /// </summary>
        public ShipperModel Shipper
        {
            get { return m_Shipper; }
            set
            {
                m_Shipper = value;
                RaisePropertyChanged("Shipper");
            }
        }

        public string FwbStatus
        {
            get { return m_FwbStatus; }
            set
            {
                m_FwbStatus = value;


                RaisePropertyChanged("FwbStatus");
            }
        }

        public string AwbStatus
        {
            get { return m_AwbStatus; }
            set
            {
                m_AwbStatus = value;

                RaisePropertyChanged("AwbStatus");
            }
        }

        public string Airport
        {
            get { return m_Airport; }
            set
            {
                m_Airport = value;

                RaisePropertyChanged("Airport");
            }
        }

        public string Mawp
        {
            get { return m_Mawp; }
            set
            {
                m_Mawp = value;

                RaisePropertyChanged("Mawp");
            }
        }

        public string Mawn
        {
            get { return m_Mawn; }
            set
            {
                m_Mawn = value;
                RaisePropertyChanged("Mawn");
            }
        }

        public FwbDataPlaceHolder ShowFwb
        {
            get { return m_ShowFwb; }
            set
            {
                m_ShowFwb = value;
                RaisePropertyChanged("ShowFwb");
            }
        }

        public ICommand LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand
        {
            get { return m_LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand; }
            set
            {
                m_LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand = value;
                RaisePropertyChanged("LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand");
            }
        }

        /// <summary>
        /// Order matters. Children must exist before their FwbData back-references are set. The
        /// shared FwbData must be assigned before BindProperties, because BindProperties subscribes
        /// to AccountingInformation.FwbData and HandlingInformation.FwbData and would throw on
        /// null.
        /// </summary>
        public AwbHeaderModel()
        {
            //Normal things
            Shipper = new ShipperModel();
            // This back-reference lets the shipper's FWB data reach the whole header. The
            // consignee gets the same on the next lines.
            Shipper.FwbData.ParentAwbDataContext = this;
            Consignee = new ConsigneeModel();
            Consignee.FwbData.ParentAwbDataContext = this;
            AccountingInformation = new AccountingInformationModel();
            RoutingInformation = new RoutingInformationModel();
            HandlingInformation = new HandlingInformationModel();
            SpecialHandlingCodes = new SpecialHandlingCodesModel();
            // RatingDetailModel receives the header through its constructor, not through a
            // ParentAwbDataContext assignment.
            RatingDetail = new RatingDetailModel(this);
            Charges = new ChargesModel();
            // ChargesModel's constructor has already created its eight other-charge rows, so each
            // one gets the back-reference here.
            foreach (var otherCharge in Charges.OtherCharges)
            {
                otherCharge.ParentAwbDataContext = this;
            }

            SignatureDetails = new SignatureModel();
            FwbIssuingCarrierAgentDetail = new IssuingCarrierAgentDetailModel();
            //Fwbdata indications
            var fwbDataModel = new MultiPurposeFwbDataModel();
            // One instance is shared by three sections, so an edit made through any of them is
            // visible through the others.
            AccountingInformation.FwbData = fwbDataModel;
            HandlingInformation.FwbData = fwbDataModel;
            RatingDetail.FwbData = fwbDataModel;
            // The sub-objects of the shared FWB data also need the back-reference. They are set
            // once here because the instance is shared.
            fwbDataModel.AccountingInformationFwbData.ParentAwbDataContext = this;
            fwbDataModel.AlsoNotifyFwbData.ParentAwbDataContext = this;
            fwbDataModel.OtherServiceInformationFwbData.ParentAwbDataContext = this;
            fwbDataModel.SpecialServiceRequestFwbData.ParentAwbDataContext = this;
            // Must run last, after every subscribed child and the shared FwbData exist.
            BindProperties();
        }

        /// <summary>
        /// Re-raises any child change under the child's property name on this header. For example,
        /// a change to any shipper property surfaces as "Shipper"; the child's own property name is
        /// discarded. RoutingInformation, RatingDetail, Charges and FwbIssuingCarrierAgentDetail
        /// are not subscribed, so changes inside them are not re-raised here. The lambdas are never
        /// detached.
        /// </summary>
        private void BindProperties()
        {
            Shipper.PropertyChanged += (obj, e) => RaisePropertyChanged("Shipper");
            Consignee.PropertyChanged += (obj, e) => RaisePropertyChanged("Consignee");
            AccountingInformation.PropertyChanged += (obj, e) => RaisePropertyChanged("AccountingInformation");
            // "AccountingInformationFwbData" and "HandlingInformationFwbData" are not property
            // names on this class. Both subscriptions land on the same shared object, so one FWB
            // data change raises both names.
            AccountingInformation.FwbData.PropertyChanged += (obj, e) => RaisePropertyChanged("AccountingInformationFwbData");
            HandlingInformation.PropertyChanged += (obj, e) => RaisePropertyChanged("HandlingInformation");
            HandlingInformation.FwbData.PropertyChanged += (obj, e) => RaisePropertyChanged("HandlingInformationFwbData");
            SpecialHandlingCodes.PropertyChanged += (obj, e) => RaisePropertyChanged("SpecialHandlingCodes");
            SignatureDetails.PropertyChanged += (obj, e) => RaisePropertyChanged("SignatureDetails");
        }
    }
}
