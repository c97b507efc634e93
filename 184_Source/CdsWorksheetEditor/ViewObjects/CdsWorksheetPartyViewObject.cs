// Written from its callers: the view object of a worksheet row's party (exporter, seller, buyer, consignor, consignee) that
// CdsWorksheetRowViewObject creates, the party control binds to and the party presenter clears or fills from an account
// lookup. The edits are held here and put on the row's ICdsDeclarationParty by UpdateWrappedEntity
// (CdsWorksheetRowViewObject.UpdateWrappedEntityAccountRelationship).
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    public class CdsWorksheetPartyViewObject : INotifyPropertyChanged
    {
        private Guid? m_AssociatedAccountId;
        private string m_IdentificationNumber;
        private string m_Name;
        private string m_Street;
        private string m_City;
        private string m_PostCode;
        private string m_Country;
        private string m_ShortCode;

        /// <summary>
        /// A null party is allowed: every field then stays null, and UpdateWrappedEntity does
        /// nothing.
        /// </summary>
        public CdsWorksheetPartyViewObject(ICdsDeclarationParty wrappedEntity, ISequoiaEntityLookupService lookupService)
        {
            WrappedEntity = wrappedEntity;
            if (wrappedEntity == null)
                return;

            // The values are copied once into backing fields, so later changes made directly on
            // the entity do not show here.
            m_AssociatedAccountId = wrappedEntity.AssociatedAccountId;
            m_IdentificationNumber = wrappedEntity.IdentificationNumber;
            m_Name = wrappedEntity.Name;
            m_Street = wrappedEntity.Street;
            m_City = wrappedEntity.City;
            m_PostCode = wrappedEntity.PostCode;
            m_Country = wrappedEntity.Country;
            m_ShortCode = wrappedEntity.ShortCode;
        }

        public ICdsDeclarationParty WrappedEntity { get; private set; }

        /// <summary>
        /// Gives Name alone when ShortCode is null or empty, or empty text when Name is also null;
        /// otherwise it gives "Name [ShortCode]". Name "North Depot" with ShortCode "ND" gives
        /// "North Depot [ND]", and a null Name with "ND" gives " [ND]".
        /// </summary>
        public string DisplayName
        {
            get { return string.IsNullOrEmpty(ShortCode) ? Name ?? string.Empty : $"{Name} [{ShortCode}]"; }
        }

        /// <summary>
        /// Setters raise PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public Guid? AssociatedAccountId { get { return m_AssociatedAccountId; } set { m_AssociatedAccountId = value; OnPropertyChanged("AssociatedAccountId"); } }
        public string IdentificationNumber { get { return m_IdentificationNumber; } set { m_IdentificationNumber = value; OnPropertyChanged("IdentificationNumber"); } }
        /// <summary>
        /// Name and ShortCode also raise DisplayName because it is computed from them. Any new
        /// property that feeds DisplayName needs the same second notification.
        /// </summary>
        public string Name { get { return m_Name; } set { m_Name = value; OnPropertyChanged("Name"); OnPropertyChanged("DisplayName"); } }
        public string Street { get { return m_Street; } set { m_Street = value; OnPropertyChanged("Street"); } }
        public string City { get { return m_City; } set { m_City = value; OnPropertyChanged("City"); } }
        public string PostCode { get { return m_PostCode; } set { m_PostCode = value; OnPropertyChanged("PostCode"); } }
        public string Country { get { return m_Country; } set { m_Country = value; OnPropertyChanged("Country"); } }
        public string ShortCode { get { return m_ShortCode; } set { m_ShortCode = value; OnPropertyChanged("ShortCode"); OnPropertyChanged("DisplayName"); } }

        /// <summary>
        /// With no wrapped party there is nothing to write back. Otherwise all eight fields
        /// overwrite the entity's, nulls included, so clearing a field here clears it on the
        /// entity.
        /// </summary>
        public void UpdateWrappedEntity()
        {
            if (WrappedEntity == null)
                return;

            WrappedEntity.AssociatedAccountId = AssociatedAccountId;
            WrappedEntity.IdentificationNumber = IdentificationNumber;
            WrappedEntity.Name = Name;
            WrappedEntity.Street = Street;
            WrappedEntity.City = City;
            WrappedEntity.PostCode = PostCode;
            WrappedEntity.Country = Country;
            WrappedEntity.ShortCode = ShortCode;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
