/*
 * Adapts a CDS declaration party entity for data binding. Each address and identity property reads
 * from the wrapped entity and writes straight back to it, then raises PropertyChanged with that
 * property's name. Reads tolerate a missing entity or field by returning an empty string, or null
 * for the account id. The setters that write to the entity assume the one passed to the
 * constructor is not null.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class CdsDeclarationPartyViewObject : IPartyViewObject, INotifyPropertyChanged
    {
        private readonly ICdsDeclarationParty m_WrappedEntity;

        public CdsDeclarationPartyViewObject(ICdsDeclarationParty cdsDeclarationParty)
        {
            m_WrappedEntity = cdsDeclarationParty;
        }

        public ICdsDeclarationParty WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        public string IdentificationNumber
        {
            get { return m_WrappedEntity?.IdentificationNumber ?? string.Empty; }
            set
            {
                m_WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        public string Name
        {
            get { return m_WrappedEntity?.Name ?? string.Empty; }
            set
            {
                // Names longer than 35 characters are cut to their first 35, so a 40-character
                // name loses its last 5. Null and shorter values are stored unchanged, because a
                // null Length compares as false.
                m_WrappedEntity.Name = value?.Length > 35 ? value.Substring(0, 35) : value;
                OnPropertyChanged("Name");
            }
        }

        public string Street
        {
            get { return m_WrappedEntity?.Street ?? string.Empty; }
            set
            {
                m_WrappedEntity.Street = value;
                OnPropertyChanged("Street");
            }
        }

        public string City
        {
            get { return m_WrappedEntity?.City ?? string.Empty; }
            set
            {
                m_WrappedEntity.City = value;
                OnPropertyChanged("City");
            }
        }

        public string PostCode
        {
            get { return m_WrappedEntity?.PostCode ?? string.Empty; }
            set
            {
                m_WrappedEntity.PostCode = value;
                OnPropertyChanged("PostCode");
            }
        }

        public string Country
        {
            get { return m_WrappedEntity?.Country ?? string.Empty; }
            set
            {
                m_WrappedEntity.Country = value;
                OnPropertyChanged("Country");
            }
        }

        public Guid? AssociatedAccountId {
            get { return m_WrappedEntity?.AssociatedAccountId; }
            set
            {
                m_WrappedEntity.AssociatedAccountId = value;
                OnPropertyChanged("AssociatedAccountId");
            }
        }

        /// <summary>
        /// Held only in this object, not on the wrapped entity, and changing it raises no
        /// PropertyChanged.
        /// </summary>
        public string ShortCode {get; set; }

        /// <summary>
        /// Raises PropertyChanged only when a handler is subscribed. Each setter calls it after
        /// updating the entity, so handlers read the new value.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
