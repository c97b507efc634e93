/*
 * Keeps an editable in-memory copy of one NCTS party's details for a parent record (a declaration
 * header, a declaration item or an arrival) and a party type. Each constructor queries for an
 * existing party under that parent: if one is found its values are loaded, otherwise the fields
 * are cleared. Property setters change only the copy, raise PropertyChanged, forward the event to
 * the parent and mark the parent modified. The stored party changes only when UpdateParent is
 * called, which deletes, creates or overwrites it depending on whether the copy is empty; Clear is
 * the one exception, deleting the stored party at once.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class NctsPartyWrapper : INctsParty, IEditablePartyDetails, INotifyPropertyChanged
    {
        #region Public Properties

        public string TraderIdentityNumber
        {
            get
            {
                return m_TraderIdentityNumber;
            }
            set
            {
                m_TraderIdentityNumber = value;
                // The name comes from the lambda, so it follows renames. The new value reaches the
                // stored NctsParty only when UpdateParent runs.
                RaisePropertyChanged(this.GetMemberName(x => x.TraderIdentityNumber));
            }
        }

        /// <summary>
        /// Holds the name of the Party.
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Name));
            }
        }

        /// <summary>
        /// Holds the shortcode of the Party.
        /// </summary>
        public string ShortCode
        {
            get
            {
                return m_ShortCode;
            }
            set
            {
                m_ShortCode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ShortCode));
            }
        }

        /// <summary>
        /// Holds the street the Party resides at.
        /// </summary>
        public string Street
        {
            get
            {
                return m_Street;
            }
            set
            {
                m_Street = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Street));
            }
        }

        /// <summary>
        /// Holds the city the Party resides at.
        /// </summary>
        public string City
        {
            get
            {
                return m_City;
            }
            set
            {
                m_City = value;
                RaisePropertyChanged(this.GetMemberName(x => x.City));
            }
        }

        /// <summary>
        /// Holds the postcode the Party resides at.
        /// </summary>
        public string PostCode
        {
            get
            {
                return m_PostCode;
            }
            set
            {
                m_PostCode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PostCode));
            }
        }

        /// <summary>
        /// Holds the country the Party resides in.
        /// </summary>
        public CYRETIX.Sequoia.BusinessObjectModel.Country Country
        {
            get
            {
                return m_Country;
            }
            set
            {
                m_Country = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Country));
            }
        }

        /// <summary>
        /// Holds the account for the Party.
        /// </summary>
        public CYRETIX.Sequoia.BusinessObjectModel.Account Account
        {
            get
            {
                return m_Account;
            }
            set
            {
                m_Account = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Account));
            }
        }

        /// <summary>
        /// Holds the NctsPartyType for this party.
        /// </summary>
        public NctsPartyType NctsPartyType { get; private set; }

        /// <summary>
        /// Holds the parent record - either the DecHeader, DecItem or Arrival that this
        /// NctsPartyWrapper is associated with.
        /// </summary>
        protected Entity ParentRecord { get; private set; }

        /// <summary>
        /// The party loaded by the constructor's lookup, a newly created one, or the persistence
        /// manager's null entity after a delete; UpdateParent and Clear test it with
        /// IsBusinessObjectNull to choose between creating, updating and deleting.
        /// </summary>
        protected NctsParty NctsParty { get; private set; }

        /// <summary>
        /// ShortCode and Account are not checked, so a party with only those set still counts as
        /// empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return IsPartyEmpty();
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// ParentRecord must be set before LookupParty, because the lookup and Clear use its
        /// PersistenceManager. Loading writes the backing fields directly and the handler is
        /// attached afterwards, so building a wrapper raises no change events and does not mark the
        /// parent modified.
        /// </summary>
        public NctsPartyWrapper(NctsDeclarationHeader nctsDeclarationHeader, NctsPartyType nctsPartyType)
        {
            ParentRecord = nctsDeclarationHeader;
            NctsPartyType = nctsPartyType;
            
            LookupParty(NctsPartyQueries.GetHeaderLevelNctsPartyByType(nctsPartyType, nctsDeclarationHeader));

            PropertyChanged += OnPropertyChanged;
        }

        public NctsPartyWrapper(NctsDeclarationItem nctsDeclarationItem, NctsPartyType nctsPartyType)
        {
            ParentRecord = nctsDeclarationItem;
            NctsPartyType = nctsPartyType;

            LookupParty(NctsPartyQueries.GetItemLevelNctsPartyByType(nctsPartyType, nctsDeclarationItem));

            PropertyChanged += OnPropertyChanged;
        }

        public NctsPartyWrapper(NctsArrival nctsArrival, NctsPartyType nctsPartyType)
        {
            ParentRecord = nctsArrival;
            NctsPartyType = nctsPartyType;

            LookupParty(NctsPartyQueries.GetArrivalNctsPartyByType(nctsPartyType, nctsArrival));

            PropertyChanged += OnPropertyChanged;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Three cases: empty with a stored party deletes it and swaps in the null entity; empty
        /// without one does nothing; otherwise a party is created if needed and every field is
        /// copied across. For example, clearing all fields of a loaded party and then calling this
        /// deletes the record.
        /// </summary>
        public void UpdateParent()
        {
            if (IsEmpty && !NctsParty.IsBusinessObjectNull())
            {
                NctsParty.Delete();
                NctsParty = ParentRecord.PersistenceManager.GetNullEntity<NctsParty>();
                return;
            }
            if (IsEmpty)
            {
                return;
            }
            // Creation happens only here, so a wrapper that is never filled in adds no row.
            if (NctsParty.IsBusinessObjectNull())
            {
                CreateNewParty();
            }

            NctsParty.TradersIdentityNumber = m_TraderIdentityNumber;
            NctsParty.Name = m_Name;
            NctsParty.ShortCode = m_ShortCode;
            NctsParty.Street = m_Street;
            NctsParty.City = m_City;
            NctsParty.PostCode = m_PostCode;
            // A .NET null and a null business object are both stored as the persistence manager's
            // null entity, so the party never holds a plain null reference.
            NctsParty.Country = (Country == null || Country.IsBusinessObjectNull()) ? ParentRecord.PersistenceManager.GetNullEntity<Country>() : Country;
            NctsParty.Account = (Account == null || Account.IsBusinessObjectNull()) ? ParentRecord.PersistenceManager.GetNullEntity<Account>() : Account;
        }

        /// <summary>
        /// Picks the Create overload that matches the parent's runtime type; any other parent type
        /// throws InvalidOperationException.
        /// </summary>
        private void CreateNewParty()
        {
            if ((ParentRecord as NctsDeclarationHeader) != null)
            {
                NctsParty = NctsParty.Create(ParentRecord as NctsDeclarationHeader, NctsPartyType);
            }
            else if ((ParentRecord as NctsDeclarationItem) != null)
            {
                NctsParty = NctsParty.Create(ParentRecord as NctsDeclarationItem, NctsPartyType);
            }
            else if ((ParentRecord as NctsArrival) != null)
            {
                NctsParty = NctsParty.Create(ParentRecord as NctsArrival, NctsPartyType);
            }
            else
            {
                throw new InvalidOperationException(string.Format("Cannot create new NctsParty with a parent of type {0}", ParentRecord.GetType().FullName));
            }
        }

        /// <summary>
        /// Unlike the setters, this deletes the stored party immediately. The fields are reset
        /// directly rather than through the setters, so no PropertyChanged event fires and the
        /// parent's row state is left as it is.
        /// </summary>
        public void Clear()
        {
            if (!NctsParty.IsBusinessObjectNull())
            {
                NctsParty.Delete();
                NctsParty = ParentRecord.PersistenceManager.GetNullEntity<NctsParty>();
            }

            m_TraderIdentityNumber = string.Empty;
            m_ShortCode = string.Empty;
            m_Name = string.Empty;
            m_Street = string.Empty;
            m_PostCode = string.Empty;
            m_City = string.Empty;

            // Country is set to the null entity instead of null because IsPartyEmpty calls
            // IsBusinessObjectNull on it.
            m_Country = ParentRecord.PersistenceManager.GetNullEntity<Country>();
            m_Account = ParentRecord.PersistenceManager.GetNullEntity<Account>();
        }

        private bool IsPartyEmpty()
        {
            // All five strings must be null or empty and Country must be the null entity; a party
            // with only a City set, for example, is not empty.
            return System.String.IsNullOrEmpty(TraderIdentityNumber) &&
                System.String.IsNullOrEmpty(Street) &&
                System.String.IsNullOrEmpty(City) &&
                System.String.IsNullOrEmpty(Name) &&
                System.String.IsNullOrEmpty(PostCode) &&
                Country.IsBusinessObjectNull();
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// When no party matches, Clear resets the fields to empty strings and null entities
        /// instead of leaving them null.
        /// </summary>
        private void LookupParty(RdbQuery query)
        {
            var party = ParentRecord.PersistenceManager.GetEntity<NctsParty>(query);
            if (party.IsBusinessObjectNull())
            {
                Clear();
                return;
            }
            UpdateFromParty(party);
        }

        /// <summary>
        /// The loaded party is kept as NctsParty, so a later UpdateParent overwrites this record
        /// rather than creating a second one.
        /// </summary>
        private void UpdateFromParty(NctsParty party)
        {
            m_TraderIdentityNumber = party.TradersIdentityNumber;
            m_ShortCode = party.ShortCode;
            m_Name = party.Name;
            m_Street = party.Street;
            m_PostCode = party.PostCode;
            m_City = party.City;
            m_Account = party.Account;
            m_Country = party.Country;
            NctsParty = party;
        }

        /// <summary>
        /// Passes every change on to the parent record, so listeners on the parent also see edits
        /// to the party.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ParentRecord.ForcePropertyChanged(e);
        }
        #endregion
        #region INotifyPropertyChange Implementation
            /// <summary>
            /// Backing fields, written directly by loading and Clear without raising events, and by
            /// the setters with events.
            /// </summary>
            private string m_TraderIdentityNumber;
            private string m_ShortCode;
            private string m_Name;
            private string m_Street;
            private string m_City;
            private string m_PostCode;
            private Country m_Country;
            private Account m_Account;
            

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The parent is marked modified only when its row is Unchanged, so an Added or already
        /// Modified row keeps its state.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            if (ParentRecord.RowState == System.Data.DataRowState.Unchanged)
            {
                ParentRecord.SetModified();
            }
        }
        #endregion
    }
}
