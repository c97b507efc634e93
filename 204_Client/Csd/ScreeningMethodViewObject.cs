/*
 * A bindable holder for one screening-method choice. ScreeningMethodLookup fills the
 * ScreeningMethod text from the lookup's code and description. OtherScreeningMethod holds free
 * text that is stored as given. Each setter raises PropertyChanged. Assigning the lookup raises
 * ScreeningMethod first and then ScreeningMethodLookup.
 */
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Transportation.Csd
{
    public class ScreeningMethodViewObject : INotifyPropertyChanged
    {
        private string m_ScreeningMethod;
        private string m_OtherScreeningMethod;
        private ICsdScreeningMethodLookup m_ScreeningMethodLookup;

        public ICsdScreeningMethodLookup ScreeningMethodLookup
        {
            get { return m_ScreeningMethodLookup; }
            set
            {
                m_ScreeningMethodLookup = value;
                // Example: code "X" with description "Ray" becomes "X-Ray". A null lookup yields
                // an empty string, not null.
                this.ScreeningMethod = m_ScreeningMethodLookup == null ? string.Empty : string.Format("{0}-{1}", m_ScreeningMethodLookup.Code, m_ScreeningMethodLookup.Description);
                // A literal name, unlike the other setters, so a rename of the property must also
                // change this string.
                this.RaisePropertyChanged("ScreeningMethodLookup");
            }
        }

        public string OtherScreeningMethod
        {
            get { return this.m_OtherScreeningMethod; }
            set
            {
                // Unlike Identity and Country in the regulated-entity holder, this text is not
                // upper-cased.
                this.m_OtherScreeningMethod = value;
                this.RaisePropertyChanged(Utilities.GetMemberName<ScreeningMethodViewObject>(x => x.OtherScreeningMethod));
            }
        }

        public string ScreeningMethod
        {
            get { return this.m_ScreeningMethod; }
            set
            {
                this.m_ScreeningMethod = value;
                this.RaisePropertyChanged(Utilities.GetMemberName<ScreeningMethodViewObject>(x => x.ScreeningMethod));
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
