/*
 * Bindable signature section holding company, date, place, signer, free text, a visibility flag
 * for the free text and a text lookup command. Each setter raises PropertyChanged under its
 * property name.
 */
using System.Windows.Input;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class SignatureModel : ModelObject
    {
        private string m_CompanyName;
        /// <summary>
        /// The date is plain text; no parsing or format check is done here.
        /// </summary>
        private string m_Date;
        private string m_Place;
        private string m_SignedBy;
        private string m_FreeText;
        private bool m_FreeTextVisible;
        /// <summary>
        /// Backs LookupAirWaybillTextCommand despite its name; the class has no property called
        /// LookupAirCarrierCommand.
        /// </summary>
        private ICommand m_LookupAirCarrierCommand;

        public bool FreeTextVisible
        {
            get { return m_FreeTextVisible; }
            set
            {
                m_FreeTextVisible = value;
                RaisePropertyChanged("FreeTextVisible");
            }
        }

        public string FreeText
        {
            get { return m_FreeText; }
            set
            {
                m_FreeText = value;
                RaisePropertyChanged("FreeText");
            }
        }

        public string SignedBy
        {
            get { return m_SignedBy; }
            set
            {
                m_SignedBy = value;
                RaisePropertyChanged("SignedBy");
            }
        }

        public string Place
        {
            get { return m_Place; }
            set
            {
                m_Place = value;
                RaisePropertyChanged("Place");
            }
        }

        public string Date
        {
            get { return m_Date; }
            set
            {
                m_Date = value;
                RaisePropertyChanged("Date");
            }
        }

        public string CompanyName
        {
            get { return m_CompanyName; }
            set
            {
                m_CompanyName = value;
                RaisePropertyChanged("CompanyName");
            }
        }

        /// <summary>
        /// Bindings must use the name LookupAirWaybillTextCommand, which is also the name raised on
        /// change.
        /// </summary>
        public ICommand LookupAirWaybillTextCommand
        {
            get { return m_LookupAirCarrierCommand; }
            set
            {
                m_LookupAirCarrierCommand = value;
                RaisePropertyChanged("LookupAirWaybillTextCommand");
            }
        }
    }
}
