/*
 * A bindable holder for one regulated-entity row with category, country, identity and expiry as
 * strings. Each setter stores its value and raises PropertyChanged with the property's name.
 * Setting CategoryLookup builds the Category text from the lookup, so Category's event fires
 * before CategoryLookup's. Identity and Country are upper-cased on set. IsEmpty reports whether
 * all four text fields are null or empty.
 */
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Transportation.Csd
{
    public class RegulatedEntityViewObject : INotifyPropertyChanged
    {
        private string m_Category;
        private string m_Country;
        private string m_Identity;
        private string m_Expiry;
        private ICsdRegulatedEntityCategoryLookup m_CategoryLookup;

        public ICsdRegulatedEntityCategoryLookup CategoryLookup
        {
            get { return m_CategoryLookup; }
            set
            {
                m_CategoryLookup = value;
                // Example: code "A1" with description "Agent" gives "A1-Agent". A null lookup
                // gives an empty string rather than null.
                this.Category = m_CategoryLookup == null ? string.Empty : string.Format("{0}-{1}", m_CategoryLookup.Code, m_CategoryLookup.Description);
                // The name is passed as a literal here, unlike the other setters, so renaming the
                // property means editing this string too.
                this.RaisePropertyChanged("CategoryLookup");
            }
        }

        public string Expiry
        {
            get { return this.m_Expiry; }
            set
            {
                this.m_Expiry = value;
                this.RaisePropertyChanged(Utilities.GetMemberName<RegulatedEntityViewObject>(x => x.Expiry));
            }
        }

        public string Identity
        {
            get { return this.m_Identity; }
            set
            {
                // The null-conditional keeps a null input as null instead of throwing. ToUpper
                // uses the current culture's casing rules.
                this.m_Identity = value?.ToUpper();
                this.RaisePropertyChanged(Utilities.GetMemberName<RegulatedEntityViewObject>(x => x.Identity));
            }
        }

        public string Country
        {
            get { return this.m_Country; }
            set
            {
                this.m_Country = value?.ToUpper();
                this.RaisePropertyChanged(Utilities.GetMemberName<RegulatedEntityViewObject>(x => x.Country));
            }
        }

        public string Category
        {
            get { return this.m_Category; }
            set
            {
                this.m_Category = value;
                this.RaisePropertyChanged(Utilities.GetMemberName<RegulatedEntityViewObject>(x => x.Category));
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means the null check and the call act on the same
            // handler list.
            var handler = this.PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool IsEmpty
        {
            get
            {
                // CategoryLookup itself is not checked. A lookup with empty code and description
                // still sets Category to "-", so the row does not count as empty.
                return string.IsNullOrEmpty(Category) &&
                       string.IsNullOrEmpty(Country) &&
                       string.IsNullOrEmpty(Identity) &&
                       string.IsNullOrEmpty(Expiry);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
