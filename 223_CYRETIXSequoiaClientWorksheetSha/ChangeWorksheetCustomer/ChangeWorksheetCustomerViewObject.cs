/*
 * Holds the dialog's bound state. Setting NewCustomer or NewCustomerDisplayValue raises
 * PropertyChanged with that property's name. The presenter listens for NewCustomer and derives the
 * display value from it.
 */
#region

using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer
{
    public class ChangeWorksheetCustomerViewObject : INotifyPropertyChanged
    {
        private IAccountLookup m_NewCustomer;
        private string m_NewCustomerDisplayValue;

        public string WorksheetReference { get; set; }
        public string WorksheetType { get; set; }

        public IAccountLookup NewCustomer
        {
            get { return m_NewCustomer; }
            set
            {
                m_NewCustomer = value;
                OnPropertyChanged("NewCustomer");
            }
        }

        public string NewCustomerDisplayValue
        {
            get { return m_NewCustomerDisplayValue; }
            set
            {
                m_NewCustomerDisplayValue = value;
                OnPropertyChanged("NewCustomerDisplayValue");
            }
        }

        /// <summary>
        /// Formats the selection as name then short code in brackets, e.g. "Acme [AC1]". Returns
        /// null when nothing is selected.
        /// </summary>
        public string GetCustomerDisplayValue()
        {
            if (NewCustomer != null)
            {
                return string.Format("{0} [{1}]", NewCustomer.Name, NewCustomer.ShortCode);
            }
            return null;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers attached, nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
