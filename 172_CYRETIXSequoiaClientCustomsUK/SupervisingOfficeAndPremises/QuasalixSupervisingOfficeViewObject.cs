/*
 * Holds the values edited in the supervising office dialog and raises PropertyChanged from every
 * setter, naming the property through GetMemberName. Every setter raises the event even when the
 * same value is assigned again. Country holds a whole Country object: the dialog binds the code
 * box to it through a converter and the name box to its CountryName.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
    public class QuasalixSupervisingOfficeViewObject : INotifyPropertyChanged
    {
        private string m_Name;
        private string m_Street;
        private string m_City;
        private string m_PostCode;
        /// <summary>
        /// Replacing this object changes what both the code box and the name box are bound to.
        /// </summary>
        private Country m_Country;
        
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.Name));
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
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.Street));
            }
        }

        public string City
        {
            get
            {
                return m_City;
            }
            set
            {
                m_City = value;
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.City));
            }
        }

        public string PostCode
        {
            get { return m_PostCode; }
            set { m_PostCode = value; OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.PostCode)); }
        }

        public Country Country
        {
            get
            {
                return m_Country;
            }
            set
            {
                m_Country = value;
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.Country));
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A BindingSource over this object listens to this event, which is how the editor view's
        /// controls learn of changes made in code.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
