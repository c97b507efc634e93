/*
 * Bindable routing and declared-value section of an air waybill: destinations, carriers, onward
 * legs, flight, currency, and the carriage, customs and insurance amounts. NoValueDeclared,
 * NoCustomsValue and NoInsuranceValue each drive a pair of visibility properties and keep them
 * opposite, so the view shows either the amount field or its no-value variant. The remaining
 * properties store the value and raise PropertyChanged with no equality check or validation.
 * Lookup commands for currency, location and carrier are assigned from outside.
 */
using System.Windows.Input;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class RoutingInformationModel : ModelObject
    {
        private string m_FirstDestinationPort;
        private string m_DestinationPort;
        private string m_FirstCarrier;
        private string m_FirstCarrierDescription;
        private decimal? m_ValueForCarriage;
        private decimal? m_ValueForCustoms;
        private string m_Currency;
        private string m_FirstOnwardDestinationPort;
        private string m_FirstOnwardDestinationCarrier;
        private string m_SecondOnwardDestinationPort;
        private string m_SecondOnwardDestinationCarrier;
        /// <summary>
        /// The two indicators are plain stored flags; nothing here derives them from the amounts.
        /// </summary>
        private bool m_WeightValuationIndicator;
        private bool m_OtherChargesIndicator;
        private string m_DestinationPortName;
        private string m_RequestedFlight;
        private string m_FlightDate;
        private decimal? m_AmountOfInsurance;
        /// <summary>
        /// These three fields are the source for the six Show fields below, which are only kept in
        /// step when these are set through their properties.
        /// </summary>
        private bool m_NoValueDeclared;
        private bool m_NoCustomsValue;
        private bool m_NoInsuranceValue;
        private ICommand m_LookupCurrencyCommand;
        private ICommand m_LookupUnLocationCommand;
        private ICommand m_LookupAirCarrierCommand;
        /// <summary>
        /// All six visibility fields start false, so until the matching No setter has run once
        /// neither the amount nor its no-value variant is shown.
        /// </summary>
        private bool m_ShowValueForCustoms;
        private bool m_ShowValueForCarriage;
        private bool m_ShowAmountOfInsurance;
        private bool m_ShowValueForCustomsNoValue;
        private bool m_ShowValueForCarriageNoValue;
        private bool m_ShowAmountOfInsuranceNoValue;

        /// <summary>
        /// Normally set through NoInsuranceValue; assigning a Show property directly can leave a
        /// pair both true or both false.
        /// </summary>
        public bool ShowAmountOfInsuranceNoValue
        {
            get { return m_ShowAmountOfInsuranceNoValue; }
            set
            {
                m_ShowAmountOfInsuranceNoValue = value;
                RaisePropertyChanged("ShowAmountOfInsuranceNoValue");
            }
        }

        public bool ShowValueForCarriageNoValue
        {
            get { return m_ShowValueForCarriageNoValue; }
            set
            {
                m_ShowValueForCarriageNoValue = value;
                RaisePropertyChanged("ShowValueForCarriageNoValue");
            }
        }

        public bool ShowValueForCustomsNoValue
        {
            get { return m_ShowValueForCustomsNoValue; }
            set
            {
                m_ShowValueForCustomsNoValue = value;
                RaisePropertyChanged("ShowValueForCustomsNoValue");
            }
        }

        public bool ShowAmountOfInsurance
        {
            get { return m_ShowAmountOfInsurance; }
            set
            {
                m_ShowAmountOfInsurance = value;
                RaisePropertyChanged("ShowAmountOfInsurance");
            }
        }

        public bool ShowValueForCarriage
        {
            get { return m_ShowValueForCarriage; }
            set
            {
                m_ShowValueForCarriage = value;
                RaisePropertyChanged("ShowValueForCarriage");
            }
        }

        public bool ShowValueForCustoms
        {
            get { return m_ShowValueForCustoms; }
            set
            {
                m_ShowValueForCustoms = value;
                RaisePropertyChanged("ShowValueForCustoms");
            }
        }

        public ICommand LookupAirCarrierCommand
        {
            get { return m_LookupAirCarrierCommand; }
            set
            {
                m_LookupAirCarrierCommand = value;
                RaisePropertyChanged("LookupAirCarrierCommand");
            }
        }

        public ICommand LookupUnLocationCommand
        {
            get { return m_LookupUnLocationCommand; }
            set
            {
                m_LookupUnLocationCommand = value;
                RaisePropertyChanged("LookupUnLocationCommand");
            }
        }

        public ICommand LookupCurrencyCommand
        {
            get { return m_LookupCurrencyCommand; }
            set
            {
                m_LookupCurrencyCommand = value;
                RaisePropertyChanged("LookupCurrencyCommand");
            }
        }

        /// <summary>
        /// Setting true hides the insurance amount and shows its no-value variant: true gives
        /// ShowAmountOfInsurance false and ShowAmountOfInsuranceNoValue true, and false reverses
        /// both. AmountOfInsurance itself is not cleared.
        /// </summary>
        public bool NoInsuranceValue
        {
            get { return m_NoInsuranceValue; }
            set
            {
                m_NoInsuranceValue = value;
                ShowAmountOfInsurance = !value;
                ShowAmountOfInsuranceNoValue = value;
                // Raised after the two visibility notifications, so listeners reacting to
                // NoInsuranceValue already see the updated visibility.
                RaisePropertyChanged("NoInsuranceValue");
            }
        }

        /// <summary>
        /// Same pairing for customs: true makes ShowValueForCustoms false and
        /// ShowValueForCustomsNoValue true, and ValueForCustoms keeps whatever it held.
        /// </summary>
        public bool NoCustomsValue
        {
            get { return m_NoCustomsValue; }
            set
            {
                m_NoCustomsValue = value;
                ShowValueForCustoms = !value;
                ShowValueForCustomsNoValue = value;
                RaisePropertyChanged("NoCustomsValue");
            }
        }

        /// <summary>
        /// Same pairing for the carriage value; ValueForCarriage is left as it is when the flag is
        /// turned on.
        /// </summary>
        public bool NoValueDeclared
        {
            get { return m_NoValueDeclared; }
            set
            {
                m_NoValueDeclared = value;
                ShowValueForCarriage = !value;
                ShowValueForCarriageNoValue = value;
                RaisePropertyChanged("NoValueDeclared");
            }
        }

        public decimal? AmountOfInsurance
        {
            get { return m_AmountOfInsurance; }
            set
            {
                m_AmountOfInsurance = value;
                RaisePropertyChanged("AmountOfInsurance");
            }
        }

        /// <summary>
        /// The flight date is kept as text; nothing here parses it or checks its format.
        /// </summary>
        public string FlightDate
        {
            get { return m_FlightDate; }
            set
            {
                m_FlightDate = value;
                RaisePropertyChanged("FlightDate");
            }
        }

        public string RequestedFlight
        {
            get { return m_RequestedFlight; }
            set
            {
                m_RequestedFlight = value;
                RaisePropertyChanged("RequestedFlight");
            }
        }

        public bool OtherChargesIndicator
        {
            get { return m_OtherChargesIndicator; }
            set
            {
                m_OtherChargesIndicator = value;
                RaisePropertyChanged("OtherChargesIndicator");
            }
        }

        public bool WeightValuationIndicator
        {
            get { return m_WeightValuationIndicator; }
            set
            {
                m_WeightValuationIndicator = value;
                RaisePropertyChanged("WeightValuationIndicator");
            }
        }

        public string SecondOnwardDestinationCarrier
        {
            get { return m_SecondOnwardDestinationCarrier; }
            set
            {
                m_SecondOnwardDestinationCarrier = value;
                RaisePropertyChanged("SecondOnwardDestinationCarrier");
            }
        }

        public string SecondOnwardDestinationPort
        {
            get { return m_SecondOnwardDestinationPort; }
            set
            {
                m_SecondOnwardDestinationPort = value;
                RaisePropertyChanged("SecondOnwardDestinationPort");
            }
        }

        public string FirstOnwardDestinationCarrier
        {
            get { return m_FirstOnwardDestinationCarrier; }
            set
            {
                m_FirstOnwardDestinationCarrier = value;
                RaisePropertyChanged("FirstOnwardDestinationCarrier");
            }
        }

        public string FirstOnwardDestinationPort
        {
            get { return m_FirstOnwardDestinationPort; }
            set
            {
                m_FirstOnwardDestinationPort = value;
                RaisePropertyChanged("FirstOnwardDestinationPort");
            }
        }

        public string Currency
        {
            get { return m_Currency; }
            set
            {
                m_Currency = value;
                RaisePropertyChanged("Currency");
            }
        }

        /// <summary>
        /// The amounts are nullable so that an unset value is null rather than 0, and they are
        /// independent of the No flags.
        /// </summary>
        public decimal? ValueForCustoms
        {
            get { return m_ValueForCustoms; }
            set
            {
                m_ValueForCustoms = value;
                RaisePropertyChanged("ValueForCustoms");
            }
        }

        public decimal? ValueForCarriage
        {
            get { return m_ValueForCarriage; }
            set
            {
                m_ValueForCarriage = value;
                RaisePropertyChanged("ValueForCarriage"); 
            }
        }

        public string FirstCarrier
        {
            get { return m_FirstCarrier; }
            set
            {
                m_FirstCarrier = value;
                RaisePropertyChanged("FirstCarrier");
            }
        }

        /// <summary>
        /// Description and name fields are stored apart from their codes; setting FirstCarrier or
        /// DestinationPort does not refresh them here.
        /// </summary>
        public string FirstCarrierDescription
        {
            get { return m_FirstCarrierDescription; }
            set
            {
                m_FirstCarrierDescription = value;
                RaisePropertyChanged("FirstCarrierDescription");
            }
        }

        public string DestinationPort
        {
            get { return m_DestinationPort; }
            set
            {
                m_DestinationPort = value;
                RaisePropertyChanged("DestinationPort");
            }
        }

        public string DestinationPortName
        {
            get { return m_DestinationPortName; }
            set
            {
                m_DestinationPortName = value; 
                RaisePropertyChanged("DestinationPortName");
            }
        }

        public string FirstDestinationPort
        {
            get { return m_FirstDestinationPort; }
            set
            {
                m_FirstDestinationPort = value;
                RaisePropertyChanged("FirstDestinationPort");
            }
        }
    }
}
