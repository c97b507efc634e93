/*
 * Holds one structured party address for an FWB message: name, street, place, state, post code,
 * country, trader identifier, account number and contacts, along with lookup and copy commands
 * injected by the owning code. Every setter except ParentHandle's raises PropertyChanged with the
 * property's own name, so bound fields refresh as values change. ConsigneeModel owns one instance,
 * and FwbHandlingInformationData derives from this class to add print locations.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class FwbMessageAddressData : ModelObject
    {
        /// <summary>
        /// A plain auto-property: unlike the other members, setting it raises no PropertyChanged,
        /// so bindings won't see later changes to it.
        /// </summary>
        public IntPtr ParentHandle { get; set; }

        /// <summary>
        /// This command and ParentAwbDataContext are only stored and handed to bindings; this class
        /// neither executes the command nor reads the context.
        /// </summary>
        public System.Windows.Input.ICommand CopyFwbDataToAwbCommand
        {
            get
            {
                return m_CopyFwbDataToAwbCommand;
            }
            set
            {
                m_CopyFwbDataToAwbCommand = value;
                RaisePropertyChanged("CopyFwbDataToAwbCommand");
            }
        }

        public object ParentAwbDataContext
        {
            get
            {
                return m_ParentAwbDataContext;
            }
            set
            {
                m_ParentAwbDataContext = value;
                RaisePropertyChanged("ParentAwbDataContext");
            }
        }

        /// <summary>
        /// The lookup commands stay null until the owning code assigns them, and a control bound to
        /// a null command has nothing to run.
        /// </summary>
        public System.Windows.Input.ICommand LookupAccountCommand
        {
            get
            {
                return m_LookupAccountCommand;
            }
            set
            {
                m_LookupAccountCommand = value;
                RaisePropertyChanged("LookupAccountCommand");
            }
        }

        public System.Windows.Input.ICommand LookupCountryCommand
        {
            get
            {
                return m_LookupCountryCommand;
            }
            set
            {
                m_LookupCountryCommand = value;
                RaisePropertyChanged("LookupCountryCommand");
            }
        }

        /// <summary>
        /// Kept as a string, so leading zeros and letters are preserved exactly as entered.
        /// </summary>
        public string Number
        {
            get
            {
                return m_Number;
            }
            set
            {
                m_Number = value;
                RaisePropertyChanged("Number");
            }
        }

        /// <summary>
        /// Declared as IList&lt;string&gt; but filled with an ObservableCollection by the
        /// constructor, so adding or removing contacts notifies bound lists. Assigning a plain list
        /// through the setter would raise Contacts once but give no per-item change events.
        /// </summary>
        public IList<string> Contacts
        {
            get
            {
                return m_Contacts;
            }
            set
            {
                m_Contacts = value;
                RaisePropertyChanged("Contacts");
            }
        }

        /// <summary>
        /// A separate string; it need not match any Contacts entry, and setting it leaves the list
        /// unchanged.
        /// </summary>
        public string Contact
        {
            get
            {
                return m_Contact;
            }
            set
            {
                m_Contact = value;
                RaisePropertyChanged("Contact");
            }
        }

        public string Country
        {
            get
            {
                return m_Country;
            }
            set
            {
                m_Country = value;
                RaisePropertyChanged("Country");
            }
        }

        public string PostCode
        {
            get
            {
                return m_PostCode;
            }
            set
            {
                m_PostCode = value;
                RaisePropertyChanged("PostCode");
            }
        }

        public string State
        {
            get
            {
                return m_State;
            }
            set
            {
                m_State = value;
                RaisePropertyChanged("State");
            }
        }

        public string Place
        {
            get
            {
                return m_Place;
            }
            set
            {
                m_Place = value;
                RaisePropertyChanged("Place");
            }
        }

        public string Street
        {
            get
            {
                return m_Street;
            }
            set
            {
                m_Street = value;
                RaisePropertyChanged("Street");
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
                RaisePropertyChanged("Name");
            }
        }
        public string TraderIdentifier
        {
            get
            {
                return m_TraderIdentifier;
            }
            set
            {
                m_TraderIdentifier = value;
                RaisePropertyChanged("TraderIdentifier");
            }
        }

        private string m_Name;
        private string m_Street;
        private string m_Place;
        private string m_State;
        private string m_PostCode;
        private string m_Country;
        private string m_Contact;
        private IList<string> m_Contacts;
        private string m_Number;
        private System.Windows.Input.ICommand m_LookupCountryCommand;
        private System.Windows.Input.ICommand m_LookupAccountCommand;
        private System.Windows.Input.ICommand m_CopyFwbDataToAwbCommand;
        private object m_ParentAwbDataContext;
        private string m_TraderIdentifier;

        /// <summary>
        /// This also runs for FwbHandlingInformationData through its base constructor call.
        /// </summary>
        public FwbMessageAddressData()
        {
            Contacts = new System.Collections.ObjectModel.ObservableCollection<string>();
        }
    }
}
