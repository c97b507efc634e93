/*
 * Wraps one declaration party for a party control. Getters read the wrapped party and fall back to
 * empty values when there is none. Setters write through and raise PropertyChanged with the
 * property's name. The wrapped party is fixed at construction, and the item view object listens to
 * these events to mark itself dirty.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    using System;
    using System.ComponentModel;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Client.Interface.PartyControl;

    public class SafetyAndSecurityDeclarationPartyViewObject : IPartyViewObject, INotifyPropertyChanged
    {
        #region Fields

        private readonly ISafetyAndSecurityParty m_WrappedEntity;

        #endregion
        #region Properties

        public ISafetyAndSecurityParty WrappedEntity => m_WrappedEntity;

        public string IdentificationNumber
        {
            get
            {
                // With no wrapped party the text getters return empty strings, except ShortCode,
                // which returns null; AssociatedAccountId also returns null.
                return m_WrappedEntity?.IdentificationNumber ?? string.Empty;
            }
            set
            {
                // Setters assign to the wrapped party directly, so they require it to be non-null.
                m_WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        public string Name
        {
            get
            {
                return m_WrappedEntity?.Name ?? string.Empty;
            }
            set
            {
                // Names longer than 35 characters are cut to their first 35 before storing: a
                // 40-character name keeps characters 0 to 34. A null value is stored as null
                // because the length check is null-conditional.
                m_WrappedEntity.Name = value?.Length > 35 ? value.Substring(0, 35) : value;
                OnPropertyChanged("Name");
            }
        }

        public string Street
        {
            get
            {
                return m_WrappedEntity?.Street ?? string.Empty;
            }
            set
            {
                m_WrappedEntity.Street = value;
                OnPropertyChanged("Street");
            }
        }

        public string City
        {
            get
            {
                return m_WrappedEntity?.City ?? string.Empty;
            }
            set
            {
                m_WrappedEntity.City = value;
                OnPropertyChanged("City");
            }
        }

        public string PostCode
        {
            get
            {
                return m_WrappedEntity?.PostCode ?? string.Empty;
            }
            set
            {
                m_WrappedEntity.PostCode = value;
                OnPropertyChanged("PostCode");
            }
        }

        public string Country
        {
            get
            {
                return m_WrappedEntity?.Country ?? string.Empty;
            }
            set
            {
                m_WrappedEntity.Country = value;
                OnPropertyChanged("Country");
            }
        }

        public Guid? AssociatedAccountId
        {
            get
            {
                return m_WrappedEntity?.AssociatedAccountId ?? null;
            }
            set
            {
                m_WrappedEntity.AssociatedAccountId = value;
                OnPropertyChanged("AssociatedAccountId");
            }
        }
	
        public string ShortCode
        {
            get { return m_WrappedEntity?.ShortCode; }
            set {
                m_WrappedEntity.ShortCode = value;
                OnPropertyChanged("ShortCode");
            }
        }

        #endregion
        #region Constructors

        public SafetyAndSecurityDeclarationPartyViewObject(ISafetyAndSecurityParty safetyAndSecurityDeclarationParty)
        {
            m_WrappedEntity = safetyAndSecurityDeclarationParty;
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so code outside this class can raise change notifications for this party, which
        /// the item view object then passes on with the party as sender.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }

}
