/*
 * Presents an IAccountLookup entity as a bindable object. The constructor and WrappedEntityUpdated
 * copy same-named values from the entity into this object's properties, whose setters raise
 * PropertyChanged. UpdateWrappedEntity writes the edited values back. The entity reference is
 * kept, so edits made here reach it only when UpdateWrappedEntity is called, and changes made to
 * it elsewhere appear here only after WrappedEntityUpdated. DisplayName is computed from Name and
 * ShortCode, which is why their setters also announce it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Omu.ValueInjecter;
using System;
using System.ComponentModel;
using System.Linq;

namespace CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl
{
    public class AccountViewObject : INotifyPropertyChanged
    {
        private Guid? m_AccountId;
        private string m_Name;
        private string m_ShortCode;
        private string m_Eori;
        private string m_Street;
        private string m_Street2;
        private string m_Street3;
        private string m_City;
        private string m_State;
        private string m_PostCode;
        private string m_CountryCode;
        public IAccountLookup WrappedEntity { get; private set; }


        public Guid? AccountId
        {
            get
            {
                return m_AccountId;
            }
            set
            {
                // Assigning null leaves the stored id unchanged, yet the notification below still
                // fires.
                if (value != null)
                    m_AccountId = new Guid(value.Value.ToString());
                OnPropertyChanged("AccountId");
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
                OnPropertyChanged("Name");
                // DisplayName has no setter, so bound views refresh it only when Name or ShortCode
                // raise its name here.
                OnPropertyChanged("DisplayName");
            }
        }

        public string ShortCode
        {
            get
            {
                return m_ShortCode;
            }

            set
            {
                m_ShortCode = value;
                OnPropertyChanged("ShortCode");
                OnPropertyChanged("DisplayName");
            }
        }

        public string Eori
        {
            get
            {
                return m_Eori;
            }

            set
            {
                m_Eori = value;
                OnPropertyChanged("Eori");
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
                OnPropertyChanged("Street");
            }
        }

        public string Street2
        {
            get
            {
                return m_Street2;
            }

            set
            {
                m_Street2 = value;
                OnPropertyChanged("Street2");
            }
        }

        public string Street3
        {
            get
            {
                return m_Street3;
            }

            set
            {
                m_Street3 = value;
                OnPropertyChanged("Street3");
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
                OnPropertyChanged("City");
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
                OnPropertyChanged("State");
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
                OnPropertyChanged("PostCode");
            }
        }

        public string CountryCode
        {
            get
            {
                return m_CountryCode;
            }

            set
            {
                m_CountryCode = value;
                OnPropertyChanged("CountryCode");
            }
        }



        public string DisplayName
        {
            get
            {
                // Example: Name "Main", ShortCode "M1" gives "Main [M1]". An empty or null
                // ShortCode returns the Name alone, or an empty string when Name is null.
                if (!String.IsNullOrEmpty(m_ShortCode))
                {
                    return String.Format("{0} [{1}]", m_Name, m_ShortCode);
                }
                else
                {
                    return m_Name ?? String.Empty;
                }
            }
        }

        public AccountViewObject(IAccountLookup accountLookup)
        {
            WrappedEntity = accountLookup;

            // Copies the entity's values into the properties here that share their names, going
            // through the setters so each one raises PropertyChanged. The entity's Id has no
            // same-named property here, so AccountId is assigned separately after the copy.
            StaticValueInjecter.InjectFrom(this, WrappedEntity);
            AccountId = new Guid(accountLookup.Id.ToString());
        }

        public void UpdateWrappedEntity()
        {
            // A null AccountId is written as Guid.Empty. No events are raised here, since only the
            // entity changes.
            WrappedEntity.Id = AccountId ?? Guid.Empty;
            WrappedEntity.Name = Name;
            WrappedEntity.Eori = Eori;
            WrappedEntity.ShortCode = ShortCode;
            WrappedEntity.City = City;
            WrappedEntity.State = State;
            WrappedEntity.Street = Street;
            WrappedEntity.Street2 = Street2;
            WrappedEntity.Street3 = Street3;
            WrappedEntity.CountryCode = CountryCode;
            WrappedEntity.PostCode = PostCode;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void WrappedEntityUpdated()
        {
            // The copy repeats the constructor's, and AccountId is then taken directly from the
            // entity's Id.
            Omu.ValueInjecter.StaticValueInjecter.InjectFrom(this, WrappedEntity);
            AccountId = WrappedEntity.Id;

            // Raises PropertyChanged for every public instance property, including DisplayName and
            // WrappedEntity, so bound controls re-read every value, even where a setter already
            // fired during the copy.
            var props = this.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Select(x => x.Name);
            foreach (var propertyName in props)
            {
                OnPropertyChanged(propertyName);
            }
        }
    }
}
